/*
 * Ribbon command that passes the label "Elbows" and SupportedTags.ElbowTag to
 * AnnotationCommandBase and overrides only ButtonText.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class TagAnnotationButtonSix :
        AnnotationCommandBase
    {
        public TagAnnotationButtonSix()
            : base( "Elbows", SupportedTags.ElbowTag ) { }

        /// <summary>
        /// The ribbon label is resolved separately from the constructor string.
        /// </summary>
        protected override string ButtonText
        {
            get { return StaticHolder1242.Invoke(); }
        }
    }
}

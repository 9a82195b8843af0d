/*
 * Ribbon command that passes the label "Ceilings" and SupportedTags.CeilingTag to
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
    internal sealed class TagAnnotationButtonOne :
        AnnotationCommandBase
    {
        public TagAnnotationButtonOne()
            : base( "Ceilings", SupportedTags.CeilingTag ) { }

        /// <summary>
        /// The ribbon label is resolved separately from the constructor string.
        /// </summary>
        protected override string ButtonText
        {
            get { return HollowIsle.Invoke(); }
        }
    }
}

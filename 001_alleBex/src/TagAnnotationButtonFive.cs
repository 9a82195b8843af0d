/*
 * Ribbon command that passes the label "Duct Linings" and SupportedTags.DuctLiningTag to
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
    internal sealed class TagAnnotationButtonFive :
        AnnotationCommandBase
    {
        public TagAnnotationButtonFive()
            : base( "Duct Linings", SupportedTags.DuctLiningTag ) { }

        /// <summary>
        /// The ribbon label is resolved separately from the constructor string.
        /// </summary>
        protected override string ButtonText
        {
            get { return HolderKnoll.Invoke(); }
        }
    }
}

/*
 * Ribbon command that passes the label "Ducts" and SupportedTags.DuctTag to AnnotationCommandBase
 * and overrides only ButtonText.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class TagAnnotationButtonTwo :
        AnnotationCommandBase
    {
        public TagAnnotationButtonTwo()
            : base( "Ducts", SupportedTags.DuctTag ) { }

        /// <summary>
        /// The ribbon label is resolved separately from the constructor string.
        /// </summary>
        protected override string ButtonText
        {
            get { return Timber2.Invoke(); }
        }
    }
}

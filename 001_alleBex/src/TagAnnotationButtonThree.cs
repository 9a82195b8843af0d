/*
 * Ribbon command that passes the label "Duct Insulation" and SupportedTags.DuctInsulationTag to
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
    internal sealed class TagAnnotationButtonThree :
        AnnotationCommandBase
    {
        public TagAnnotationButtonThree()
            : base( "Duct Insulation", SupportedTags.DuctInsulationTag ) { }

        /// <summary>
        /// The ribbon label is resolved separately from the constructor string.
        /// </summary>
        protected override string ButtonText
        {
            get { return SentinelHolder102.Invoke(); }
        }
    }
}

/*
 * Ribbon command that passes the label "Ducts with Inline Devices" and
 * SupportedTags.DuctWithInlineDeviceTag to AnnotationCommandBase and overrides only ButtonText.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class TagAnnotationButtonFour :
        AnnotationCommandBase
    {
        public TagAnnotationButtonFour()
            : base( "Ducts with Inline Devices", SupportedTags.DuctWithInlineDeviceTag ) { }

        /// <summary>
        /// The ribbon label is resolved separately from the constructor string.
        /// </summary>
        protected override string ButtonText
        {
            get { return SlotHolder0302.Invoke(); }
        }
    }
}

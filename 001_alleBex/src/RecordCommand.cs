/*
 * Defines a Revit external command that, when run, shows a warning through Dialogs.ShowWarning,
 * using its own DisplayName as the text and CommandName as the title, and then returns a Result
 * read from ResourceData.
 */
namespace alleBex
{
    using System;
    using System.IO;

    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual), Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal sealed class RecordCommand : ExternalCommandBase
    {
        public RecordCommand()
        {
        }

        protected override string ButtonText
        {
            get
            {
                return Eclipse.Invoke();
            }
        }

        protected override string DisplayName
        {
            get
            {
                // The display name is composed by Lahar from PrinterQueue's string and
                // ColorizerSettingsKey.Value.
                return Lahar.Invoke(PrinterQueue.Invoke(), ColorizerSettingsKey.Value);
            }
        }

        public override string HelpUrl
        {
            get
            {
                // HelpUrl returns null here instead of an address, unlike the other commands in
                // this group.
                return null;
            }
        }

        public override Stream IconResource
        {
            get
            {
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(0x28E0D));
            }
        }

        protected override Type CommandType
        {
            get
            {
                return TypeResolver.Invoke(ProviderTypeHandle.GetTypeHandle());
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // DisplayName is read through the property, so the warning shows the string that the
            // DisplayName override above builds.
            Dialogs.ShowWarning(DisplayName, CommandName);
            // The stored integer is cast to the Revit Result enum.
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(0x85F8);
        }
    }
}

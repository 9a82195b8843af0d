/*
 * Registers a Revit external command that shows the parameter sync configuration form for the
 * active document. Overrides of ExternalCommandBase supply button text and display name from
 * ParameterSyncResources, a help URL and an embedded icon stream. ExecuteCommand opens the form
 * typed on ParameterSyncData and returns a Result read from ResourceData.
 */
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ee.Ui.Enumerations;
using ee.Ui.Forms;
using alleBex.Base;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.ParameterSync.ViewModels;
using alleBex.Global;

namespace alleBex
{
    /// <summary>
    /// In manual mode Revit opens no transaction around the command, so any model change must start
    /// its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ParameterSyncCommand : ExternalCommandBase
    {
        private static string _helpLinkUrl;

        public ParameterSyncCommand()
        {
        }

        protected override string ButtonText => ParameterSyncResources.ParameterSyncCommandName;

        protected override string DisplayName => ParameterSyncResources.ParameterSyncCommandDescription;

        internal static string HelpLinkUrl
        {
            get => _helpLinkUrl;
            set => _helpLinkUrl = value;
        }

        public override string HelpUrl => "";

        public override System.IO.Stream IconResource =>
            ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(221903));

        protected override Result ExecuteCommand(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            // ActiveUIDocument is null when no document is open, so this call needs an open
            // document.
            RevitConfigurationExtensions.ShowConfigurationForm<ParameterSyncData>(commandData.Application.ActiveUIDocument.Document);
            return (Result)ResourceData.ReadInt32(48576);
        }
    }
}

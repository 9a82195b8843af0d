/*
 * A ribbon command that opens the hanger configuration dialog for the active document, already on
 * its options tab.
 */
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using static alleBex.Mechanical.Revit.HangerPlacement.Forms.HangerConfiguration;

namespace alleBex
{
    /// <summary>
    /// Opens the hanger configuration on its options tab: clash highlighting and adjustment and
    /// how parts are sized.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class HangerOptionsCommand : ExternalCommandBase
    {
        protected override string ButtonText => Properties.Resources.HangerOptionsButtonText;

        protected override string DisplayName => Properties.Resources.HangerOptionsDisplayName;

        /// <summary>
        /// Help and icon come from a fresh configuration command on each read, so both buttons
        /// share them.
        /// </summary>
        public override string HelpUrl => new HangerConfigurationCommand().HelpUrl;

        public override Stream IconResource => new HangerConfigurationCommand().IconResource;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            HangerConfigurationCommand.ShowConfigurationDialog(commandData.Application.ActiveUIDocument.Document, ConfigurationTab.HangerOptions);
            // Succeeded is returned whatever the user does in the dialog; any result from it is
            // not checked here.
            return Result.Succeeded;
        }
    }
}

using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.RunAlignment.Forms;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// Opens the run alignment and spacing settings.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    internal sealed class RunAlignmentSettingsCommand : ExternalCommandBase
    {
        protected override string ButtonText => RoutingResources.RunAlignmentSettingsButtonText;

        public override string HelpUrl => RoutingResources.RunAlignmentSettingsHelpUrl;

        /// <summary>
        /// The command has no ribbon button of its own (the settings dialog names it), so it has no
        /// icon.
        /// </summary>
        public override Stream IconResource => null;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return AlignmentSettingsDialog.ShowAlignmentSettings() ? Result.Succeeded : Result.Cancelled;
        }
    }
}

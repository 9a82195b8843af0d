using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Mechanical.Revit.Spooling
{
    /// <summary>
    /// Opens the predictive spooling settings: the size and weight limits within which
    /// PredictiveSpoolCommand cuts a run into spools. It shares that command's help and icon, as
    /// the settings form does.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class PredictiveSpoolFilter : ExternalCommandBase
    {
        protected override string ButtonText => alleBex.Properties.Resources.PredictiveSpoolSettingsButtonText;

        public override string HelpUrl => new PredictiveSpoolCommand().HelpUrl;

        public override Stream IconResource => new PredictiveSpoolCommand().IconResource;

        /// <summary>
        /// The form stores the settings in the active document itself when it is accepted.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            RevitConfigurationExtensions.ShowConfigurationForm<PredictiveSpoolConfigurationData>(commandData.Application.ActiveUIDocument.Document);
            return Result.Succeeded;
        }
    }
}

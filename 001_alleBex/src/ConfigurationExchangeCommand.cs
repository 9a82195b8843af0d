using System.IO;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings.Forms;

namespace alleBex
{
    /// <summary>
    /// The configuration exchange: exports the document's batchable configurations to an exchange
    /// file and imports them from one. Its name, icon and help serve the exchange dialog and the
    /// exchange icon of the configuration forms.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ConfigurationExchangeCommand : ExternalCommandBase
    {
        protected override string ButtonText => Core.Revit.Properties.Resources.ConfigurationExchangeButtonText;

        public override string HelpUrl => Core.Revit.Properties.Resources.ConfigurationExchangeHelpUrl;

        public override Stream IconResource => ApplicationBase.IconStream;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Every configuration of every receiver is offered; what is imported is stored in the
            // document by the dialog itself.
            ConfigurationExchangeDialog.ShowForSelection(ApplicationBase.MainWindow);
            return Result.Succeeded;
        }
    }
}

using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    /// <summary>
    /// Gathers the selected elements into a package: the package dialog names it, and the package
    /// values are written to the elements.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class CreatePackageCommand : ExternalCommandBase
    {
        protected override string ButtonText => "Create Package";

        /// <summary>
        /// The spooling commands share one help page.
        /// </summary>
        public override string HelpUrl => new SpoolHangerCommand().HelpUrl;

        public override Stream IconResource => new SpoolHangerCommand().IconResource;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            Element[] selected = uiDocument.Selection.GetElementIds().Select(document.GetElement).Where(element => element != null).ToArray();
            if (selected.Length == 0)
            {
                Dialogs.ShowNotice("Select the elements of the package first.", CommandName);
                return Result.Cancelled;
            }

            PackageController controller = new PackageController(document, RevitConfigurationExtensions.LoadConfiguration<SpoolGenerationData>(document), null);
            string name = controller.SelectPackageName();
            if (string.IsNullOrEmpty(name))
            {
                return Result.Cancelled;
            }

            controller.BuildPackageSet(selected, name);
            controller.SetPackageParameter();
            controller.ClearPackageSettings();
            return Result.Succeeded;
        }
    }
}

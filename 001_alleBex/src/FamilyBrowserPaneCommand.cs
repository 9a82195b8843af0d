using System.IO;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    /// <summary>
    /// Shows or hides the family browser pane.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class FamilyBrowserPaneCommand : ExternalCommandBase
    {
        protected override string ButtonText => Properties.Resources.FamilyBrowserButtonText;

        public override string HelpUrl => FamilyBrowserCommand.HelpLinkUrl;

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(typeof(FamilyBrowserPaneCommand).Assembly, "alleBex.Resources.FamilyBrowser.png");

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) =>
            DockablePaneRegistry.TogglePane<FamilyBrowserControl>();
    }
}

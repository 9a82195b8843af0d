using System.IO;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex;
using alleBex.Core.Revit.SelectionFilter;

/// <summary>
/// The selection filters command: shows or hides the dockable pane that lists the selection
/// filters. Its name, icon and help serve the selection filter dialogs as well.
/// </summary>
[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal sealed class DefaultStreamFactory : ExternalCommandBase
{
    protected override string ButtonText => alleBex.Properties.Resources.SelectionFiltersButtonText;

    public override string HelpUrl => alleBex.Properties.Resources.SelectionFiltersHelpUrl;

    public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), alleBex.Properties.Resources.GetString("SelectionFiltersIconName"));

    protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) =>
        DockablePaneRegistry.TogglePane<SelectionFilterDockPane>();
}

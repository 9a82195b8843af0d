using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex;
using alleBex.Core.Revit.QuickTools;

/// <summary>
/// The quick dimension settings command: it opens the quick dimension configuration of the
/// active document. Its texts and icon also head that configuration form. The ribbon adds it by
/// this name, outside the add-in's namespaces, beside the tools and among the settings.
/// </summary>
[Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
internal sealed class DialogResources : ExternalCommandBase
{
    internal static string HelpLinkUrl { get; set; }

    protected override string ButtonText => RoutingResources.QuickDimensionSettingsButtonText;

    protected override string DisplayName => RoutingResources.QuickDimensionSettingsDisplayName;

    public override string HelpUrl => HelpLinkUrl;

    public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), RoutingResources.QuickDimensionSettingsIconName);

    /// <summary>
    /// The title of the quick dimension configuration form.
    /// </summary>
    internal string ToolTitleText => DisplayName;

    /// <summary>
    /// The help link of the quick dimension configuration form.
    /// </summary>
    internal string HelpLink => HelpUrl;

    /// <summary>
    /// The dialog result is not examined: cancelling leaves the stored settings as they were.
    /// </summary>
    protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        RevitConfigurationExtensions.ShowConfigurationForm<QuickDimensionConfigurationData>(commandData.Application.ActiveUIDocument.Document);
        return Result.Succeeded;
    }
}

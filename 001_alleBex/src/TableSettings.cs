using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex;
using alleBex.Core.Revit.Reporting;

/// <summary>
/// The reporting tables command: it opens the tables configuration of the active document. The
/// ribbon adds it by this name, outside the add-in's namespaces.
/// </summary>
[Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
internal sealed class TableSettings : ExternalCommandBase
{
    internal static string HelpLinkUrl { get; set; }

    protected override string ButtonText => Labels.TablesButtonText;

    protected override string DisplayName => Labels.TablesDescription;

    public override string HelpUrl => HelpLinkUrl;

    /// <summary>
    /// The tables share the reports' icon.
    /// </summary>
    public override Stream IconResource => new ReportsCommand().IconResource;

    /// <summary>
    /// The command's description, for tooltips of the controls that lead to the tables.
    /// </summary>
    internal string Description => DisplayName;

    /// <summary>
    /// The name offered for a new table.
    /// </summary>
    internal string DefaultTableName => Labels.DefaultTableName;

    protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        commandData.Application.ActiveUIDocument.Document.OpenTablesConfigurationDialog();
        return Result.Succeeded;
    }
}

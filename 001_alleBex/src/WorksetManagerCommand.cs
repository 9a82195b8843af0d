/*
 * Opens a workset configuration form for the active Revit document, but only when that document is
 * workshared; otherwise it shows an error dialog and returns Cancelled. A static helper lists the
 * document's user-created worksets.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ParameterSync;
using FilteredWorksetCollector = Autodesk.Revit.DB.FilteredWorksetCollector;

namespace alleBex;

[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal sealed class WorksetManagerCommand : ExternalCommandBase
{
    /// <summary>
    /// Static, so one value is shared by every instance of the command.
    /// </summary>
    private static string helpLinkUrl;

    protected override string ButtonText => "WorksetManager";
    protected override string DisplayName => "General";

    internal static string HelpLinkUrl
    {
        get { return helpLinkUrl; }
        set { helpLinkUrl = value; }
    }

    public override string HelpUrl => "<WorksetManager>";

    public override Stream IconResource
    {
        get
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // The name must match the embedded manifest name exactly, including its namespace
            // prefix.
            return ReflectionExtensions.OpenEmbeddedResource(executingAssembly, @"beldaTra.UI.Resources.Ecosmart_16.png");
        }
    }

    protected override Result ExecuteCommand(ExternalCommandData commandData,
        ref string message, ElementSet elements)
    {
        Document document = commandData.Application.ActiveUIDocument.Document;
        // Worksets exist only in workshared documents, so the form has nothing to manage
        // elsewhere.
        if (!document.IsWorkshared)
        {
            Dialogs.ShowError("This command cannot be run in the project family.", CommandName);
            return Result.Cancelled;
        }
        var result = RevitConfigurationExtensions.ShowConfigurationForm<WorksetManagerData>(document);
        return Result.Succeeded;
    }

    internal static IEnumerable<Workset> GetWorksets(Document document)
    {
        // Filtering to UserWorkset leaves out family, view and standard worksets.
        return new FilteredWorksetCollector(document).OfKind(WorksetKind.UserWorkset);
    }
}

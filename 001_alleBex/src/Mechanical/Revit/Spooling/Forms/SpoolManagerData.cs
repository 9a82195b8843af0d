/*
 * Supplies the mechanical spool manager's row data for one spool: a lazily computed service name
 * shown as a read-only grid column, an Edit Service toolbar button that writes a chosen service to
 * the members of the selected spools, and a rename step over connected assemblies. InitializeSpool
 * must run before PageName is read, because it creates the lazy value. The service is then worked
 * out once, from the spool's member elements, on first access. The grid columns after the service
 * column come from the project's mechanical parameter configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Mechanical.Revit.Settings;

namespace alleBex.Mechanical.Revit.Spooling.Forms;

internal sealed class SpoolManagerData : SpoolManagerDataBase
{
    public SpoolManagerData()
    {
    }

    /// <summary>
    /// Null until InitializeSpool runs, so reading PageName before then throws a
    /// NullReferenceException.
    /// </summary>
    private Lazy<string> LazyService { get; set; }

    public string PageName => LazyService.Value;

    public override void InitializeSpool(AssemblyInstance spool)
    {
        // Defers the member lookup until the grid first reads PageName; initializing again
        // discards any cached service.
        LazyService = new Lazy<string>(Evaluate);
    }

    public override void BindGridColumns<ElementType2>(GridView grid, BulkUpdateToolbar<ElementType2> toolbar, Document doc)
    {
        GridColumnCollection columns = grid.Columns;
        // The service column is read-only in the grid; changes go through the Edit Service button,
        // which writes to the spool members.
        columns.AddVisible(this.GetMemberName(x => x.PageName), Properties.Resources.Service).OptionsColumn.AllowEdit = false;

        GenerateColumns(grid, toolbar, doc.LoadConfiguration<MechanicalProjectParametersConfigurationData>().ParameterData);
    }

    public override void BuildToolbar(Bar toolbar, GridView gv, Document doc, Func<SpoolManagerDataBase[]> GetSelectedEntries)
    {
        BarButtonItem bb = new BarButtonItem(toolbar.Manager, Properties.Resources.EditService);
        bb.ImageOptions.Image = ResourceImages.ResourceImage142667;
        bb.ItemClick += (_, _) =>
        {
            // The cast expects every selected entry to be a SpoolManagerData; any other entry type
            // throws an InvalidCastException.
            SetCADParameterToEverySelectedEntry(GetSelectedEntries().Cast<SpoolManagerData>().ToArray());
        };
        ToolbarCommandRegistry.Instance.Register(new ToolbarCommand("Edit Service", bb.Caption));
        _ = toolbar.AddItem(bb);
    }

    /// <summary>
    /// Asks for the service and writes it to every member of every selected spool. With exactly one
    /// spool selected, the prompt starts on that spool's own service; a cancel writes nothing.
    /// </summary>
    private static void SetCADParameterToEverySelectedEntry(SpoolManagerData[] spools)
    {
        // The suggestion list holds the active document's distinct service names, each keyed by
        // itself.
        string service = ControlExtensions.ShowInputBox(null, null, Properties.Resources.EditService, Properties.Resources.Service, Properties.Resources.EditService, spools.Length == 1 ? spools.First().PageName : string.Empty, DocumentProvider.ActiveDocument.GetServiceNameLookup().Values.Distinct().ToDictionary(name => name), null);
        if (service != null)
        {
            spools.SelectMany(x => x.Spool.GetAssemblyMembers()).SetService(service);
        }
    }

    public override void ApplyRename(Document doc, SpoolRenameData spoolRenameData)
    {
        AssemblyInstance[] array = AssemblyTagging.GetConnectedAssemblies(Spool);
        for (int i = 0; i < array.Length; i++)
        {
            AssemblyInstance item = array[i];
            // Checks indexed labels 0 through 9 on each connected assembly. A label that starts
            // with the old name is replaced whole, so with old name "A1" the value "A1-03" becomes
            // just the new name. Each match commits in its own transaction.
            for (int index = 0; index < 10; index++)
            {
                string parameterName = AssemblyTagging.FormatIndexedLabel(index);
                if (item.GetParameterValueOrDefault<string>(parameterName, null, ParameterScope.Instance).StartsWithOrdinal(spoolRenameData.OldName))
                {
                    _ = doc.Transact("", () => item.SetParameterValue(parameterName, spoolRenameData.NewName, false, ParameterScope.Instance));
                }
            }
        }
    }

    public override string[] GetParameterNames()
    {
        return ((IEnumerable<string>)DocumentProvider.ActiveDocument.GetPropertiesData().SpoolCustomDataParameters).ToArray();
    }

    private string Evaluate()
    {
        // The service is derived from the spool's member elements, not from the assembly itself.
        return ((IEnumerable<Element>)((AssemblyInstance)Spool).GetMemberIds().ToElements()).GetServiceName();
    }
}

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.Reporting.Elements;
using alleBex.Core.Revit.Reporting.Extensions;
using alleBex.Core.Revit.UI;
using DevExpress.Utils;

namespace alleBex.Core.Revit.Reporting.Forms;

/// <summary>
/// Allows the user to select one or more tables.
/// </summary>
internal sealed class SelectTableDataDialog : ValidatableForm
{
    /// <summary>
    /// Shows the dialog and returns the tables the user selected.
    /// </summary>
    /// <param name="ownerWindow">A value indicating the owner window.</param>
    /// <param name="instructions">The instructions the user must follow.</param>
    /// <param name="selectedTableNames">The names of the selected tables.</param>
    /// <param name="allowMultipleSelection">A value indicating whether to allow multiple selection.</param>
    /// <param name="createAutomaticTables">A value indicating whether to create automatic tables.</param>
    /// <returns>An array of <see cref="TableInfo"/> objects, where each object represents a selected table.</returns>
    public static TableInfo[] SelectTables(IWin32Window ownerWindow, string instructions, IEnumerable<string> selectedTableNames, bool allowMultipleSelection, bool createAutomaticTables = true)
    {
        using SelectTableDataDialog form = new(selectedTableNames, allowMultipleSelection, createAutomaticTables);
        // Must run after construction and before ShowDialog, since the label text set next is
        // shown on first display.
        form.InitializeForm(null, true);
        form.InstructionsLabelControl.Text = instructions;

        // Any result other than OK, including closing the window, yields an empty array rather
        // than null, so callers can test for no selection by length alone.
        return form.ShowDialog(ownerWindow) != DialogResult.OK
            ? []
            : [.. form.DataTablesGridView.GetDataRows<TableInfo>()
        ];
    }

    /// <summary>
    /// Gets a value indicating whether validation is skipped.
    /// </summary>
    public override bool IsEnabled => true;

    /// <summary>
    /// Shows the tables configuration form.
    /// </summary>
    /// <returns>The dialog result.</returns>
    public override DialogResult ShowConfigurationDialog()
        => DocumentProvider.ActiveDocument.ShowConfigurationForm<TablesConfigurationData>();
    
    /// <summary>
    /// Loads the table data from the tables configuration.
    /// </summary>
    public override void LoadData()
    {
        // Clearing first lets this method be called again after the configuration form is shown
        // without duplicating rows.
        TableData.Clear();

        TableData.AddRange(DocumentProvider.ActiveDocument.LoadConfiguration<TablesConfigurationData>().Tables);
        
        // The binding list is filled with AddRange, so the grid is refreshed explicitly to show
        // the new rows.
        DataTablesGridView.RefreshData();
    }

    /// <summary>
    /// The data source used by the form, where resets are signaled and new data is received by explicit invocations of ResetBindings.
    /// </summary>
    private BindingList<TableInfo> TableData { get; } = [];

    /// <summary>
    /// Initializes a new instance of the <see cref="SelectTableDataDialog"/> class.
    /// </summary>
    /// <param name="selectedTableNames">The names of the tables to select.</param>
    /// <param name="allowMultipleSelection">A value indicating whether to allow multiple selection.</param>
    /// <param name="createAutomaticTables">A value indicating whether to create automatic tables.</param>
    private SelectTableDataDialog(IEnumerable<string> selectedTableNames, bool allowMultipleSelection, bool createAutomaticTables)
    {
        InitializeComponent();

        Load += (_, _) =>
        {
            DataTablesGridControl.DataSource = TableData;

            // Rows come only from the saved table configuration, so the grid is made read-only and
            // cannot add or remove them.
            DataTablesGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            DataTablesGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            DataTablesGridView.OptionsBehavior.Editable = false;

            BulkUpdateToolbar<TableInfo> columnBinder = DataTablesGridView.ToColumnBinder<TableInfo>(null)
                .MapColumnExpression(NameGridColumn, tableInfo => tableInfo.Name)
                .MapColumnExpression(DescriptionGridColumn, tableInfo => tableInfo.Description)
                .ConfigureColumns()
                .ShowDuplicateButtons();

            if (allowMultipleSelection)
            {
                // Extra grid view configuration is applied only when multiple selection is
                // allowed; otherwise the view keeps its designer settings.
                _ = columnBinder.ConfigureGridView();
            }
        };

        Shown += (_, _) =>
        {
            // Data is loaded on Shown rather than Load, so the grid's data source and column
            // binding from the Load handler are already in place when rows arrive and are
            // preselected.
            LoadData();

            // A null name list is treated the same as an empty one, so no rows are preselected.
            string[] tablesToSelect = selectedTableNames?.ToArray() ?? [];
            if (tablesToSelect.Length > 0)
            {
                // Preselection matches by prefix, not equality, so a requested name "Wall" also
                // selects "Walls" and "Wall Finishes"; each matching item index in TableData is
                // turned into a grid row handle before selecting.
                DataTablesGridView.SelectRows(TableData
                    .Indexed()
                    .Where(pair => StringExtensions.StartsWithAny(pair.Value.Name, tablesToSelect))
                    .Select(pair => DataTablesGridView.GetRowHandle(pair.Key)));
            }
        };

        // The at-least-one rule is added only when multiple selection is allowed and automatic
        // tables are not created; in every other case an empty selection passes.
        if (allowMultipleSelection && !createAutomaticTables)
        {
            Validator.AddRule(() => DataTablesGridView.GetDataRowHandles().IsNullOrEmpty()
                ? alleBex.Core.Revit.Reporting.Resources.Locale.Message.SelectAtLeastOneTable
                : null);
        }
    }

    #region Windows Designer generated code

    /// <summary>
    /// The components.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Configuration form action.
    /// </summary>
    private UI.ConfigurationFormAction ConfigurationFormAction;
    
    /// <summary>
    /// Instructions.
    /// </summary>
    private DevExpress.XtraEditors.LabelControl InstructionsLabelControl;

    /// <summary>
    /// Data tables grid control.
    /// </summary>
    private DevExpress.XtraGrid.GridControl DataTablesGridControl;

    /// <summary>
    /// Data tables grid view.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.GridView DataTablesGridView;
    
    /// <summary>
    /// Name grid column.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn NameGridColumn;

    /// <summary>
    /// Description grid column.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn DescriptionGridColumn;
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here; the controls are released by the base form
        // through its Controls collection.
        if (disposing)
        {
            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new(typeof(SelectTableDataDialog));
        ConfigurationFormAction = new();
        InstructionsLabelControl = new();
        DataTablesGridControl = new();
        DataTablesGridView = new();
        NameGridColumn = new();
        DescriptionGridColumn = new();
        ((System.ComponentModel.ISupportInitialize) DataTablesGridControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize) DataTablesGridView).BeginInit();
        SuspendLayout();
        // 
        // configurationFormAction1
        // 
        resources.ApplyResources(ConfigurationFormAction, "configurationFormAction1");
        ConfigurationFormAction.ApplyButtonVisible = false;
        ConfigurationFormAction.ExportImportVisible = false;
        ConfigurationFormAction.LogoVisible = false;
        ConfigurationFormAction.Name = "configurationFormAction1";
        ConfigurationFormAction.SpringLeftmostButton = false;
        ConfigurationFormAction.TakeOwnershipVisible = false;
        // 
        // instructionsLabelControl
        // 
        resources.ApplyResources(InstructionsLabelControl, "instructionsLabelControl");
        InstructionsLabelControl.Appearance.Options.UseTextOptions = true;
        InstructionsLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        InstructionsLabelControl.Name = "instructionsLabelControl";
        // 
        // dataTablesGridControl
        // 
        resources.ApplyResources(DataTablesGridControl, "dataTablesGridControl");
        
        DataTablesGridControl.MainView = DataTablesGridView;
        
        DataTablesGridControl.Name = "dataTablesGridControl";
        
        DataTablesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            DataTablesGridView
    });

        // 
        // dataTablesGridView
        // 
        DataTablesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            NameGridColumn,
            DescriptionGridColumn
    });

        DataTablesGridView.GridControl = DataTablesGridControl;
        
        DataTablesGridView.Name = "dataTablesGridView";
        // 
        // nameGridColumn
        // 
        resources.ApplyResources(NameGridColumn, "nameGridColumn");
        NameGridColumn.Name = "nameGridColumn";
        // 
        // descriptionGridColumn
        // 
        resources.ApplyResources(DescriptionGridColumn, "descriptionGridColumn");
        DescriptionGridColumn.Name = "descriptionGridColumn";
        // 
        // SelectTableDataDialog
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(DataTablesGridControl);
        Controls.Add(InstructionsLabelControl);
        Controls.Add(ConfigurationFormAction);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        Name = "SelectTableDataDialog";
        ((System.ComponentModel.ISupportInitialize) DataTablesGridControl).EndInit();
        ((System.ComponentModel.ISupportInitialize) DataTablesGridView).EndInit();
        ResumeLayout(false);
    }

    #endregion
}

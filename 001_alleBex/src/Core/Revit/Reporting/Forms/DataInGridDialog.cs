/*
 * Shows a DataTable in a DevExpress grid, with an information label above it and an action bar
 * below. The constructor makes the grid read-only. Its flag also decides both multi-row selection
 * and whether a cancel button is shown. After the dialog closes with OK, GetSelectedRows maps the
 * grid's selected handles back to the table's rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Reporting.Forms
{
    /// <summary>
    /// Shows a data table, read only, in a grid under an information text. With selection on,
    /// the user may select rows, whose key values are read once the dialog closes with OK.
    /// </summary>
    internal sealed class DataInGridDialog : ValidatableForm
    {
        private readonly DataTable table;
        private readonly bool showSelection;

        private ConfigurationFormAction ConfigurationFormAction;
        private GridControl DataGridControl;
        private GridView DataGridView;

        internal LabelControl InfoLabelControl { get; private set; }

        public DataInGridDialog(DataTable table, bool showSelection)
        {
            this.table = table;
            this.showSelection = showSelection;
            InitializeComponent();
            DataGridControl.DataSource = table;
            // Editing is switched off in four ways, so the grid offers no cell edits, row adds or
            // row deletes on the caller's table.
            DataGridView.OptionsBehavior.Editable = false;
            DataGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            DataGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            DataGridView.OptionsBehavior.ReadOnly = true;
            DataGridView.OptionsSelection.MultiSelect = showSelection;
            ConfigurationFormAction.CancelButtonVisible = showSelection;
        }

        /// <summary>
        /// The key values (the first column) of the rows selected when the dialog was closed with
        /// OK; none otherwise, or when selection is off.
        /// </summary>
        public string[] GetSelectedRows()
        {
            if (!showSelection || DialogResult != DialogResult.OK || table.Columns.Count == 0)
            {
                return Array.Empty<string>();
            }
            // Negative handles (group rows) are dropped, and the rest become indices into
            // table.Rows. This mapping is needed because sorting or filtering changes the grid's
            // order; after a sort, for example, handle 0 may be table row 5.
            return DataGridView.GetSelectedRows()
                .Where(rowHandle => rowHandle >= 0)
                .Select(DataGridView.ViewRowHandleToDataSourceIndex)
                .Select(rowIndex => table.Rows[rowIndex][0]?.ToString())
                .ToArray();
        }

        private void InitializeComponent()
        {
            ConfigurationFormAction = new ConfigurationFormAction();
            DataGridControl = new GridControl();
            DataGridView = new GridView();
            InfoLabelControl = new LabelControl();
            SuspendLayout();
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.ExportImportVisible = false;
            ConfigurationFormAction.TakeOwnershipVisible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.Dock = DockStyle.Bottom;
            DataGridControl.MainView = DataGridView;
            DataGridControl.Name = "DataGridControl";
            DataGridControl.Dock = DockStyle.Fill;
            DataGridView.GridControl = DataGridControl;
            DataGridView.Name = "DataGridView";
            InfoLabelControl.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            InfoLabelControl.Dock = DockStyle.Top;
            InfoLabelControl.Name = "InfoLabelControl";
            Controls.Add(DataGridControl);
            Controls.Add(InfoLabelControl);
            Controls.Add(ConfigurationFormAction);
            Name = "DataInGridDialog";
            ResumeLayout(false);
        }
    }
}

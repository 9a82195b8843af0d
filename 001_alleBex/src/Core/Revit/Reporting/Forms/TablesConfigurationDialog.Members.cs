using System.Windows.Forms;
using DevExpress.XtraBars;

namespace alleBex.Core.Revit.Reporting.Forms
{
    internal sealed partial class TablesConfigurationDialog
    {
        /// <summary>
        /// Opens the focused table's data for editing; read only when the tables cannot be
        /// changed now or the table itself is read only. The grid shows the edited data after OK.
        /// </summary>
        private void EditTableButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!(TablesGridView.GetFocusedRow() is TableInfo table))
            {
                Dialogs.ShowError(Properties.UIResources.SelectTable, StringHolder.Text);
                return;
            }

            using (var dialog = new TableDataDialog(table, TablesAreReadOnly || table.IsReadOnly))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    TablesGridView.RefreshData();
                }
            }
        }
    }
}

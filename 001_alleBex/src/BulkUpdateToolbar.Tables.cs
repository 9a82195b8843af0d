using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    /// <summary>
    /// The binder of a grid whose rows are not items of a known type (a data table): its columns
    /// come from the data source's fields.
    /// </summary>
    internal sealed partial class BulkUpdateToolbar<ElementType2>
    {
        /// <summary>
        /// Makes a column for each field of the data source that has none, then sets the columns
        /// up as ConfigureColumns does.
        /// </summary>
        internal BulkUpdateToolbar<ElementType2> AddColumns()
        {
            View.PopulateColumns();
            return ConfigureColumns();
        }

        /// <summary>
        /// Gives each column without an editor the editor of its field's type: a check box for a
        /// yes/no field; other fields keep the text editor.
        /// </summary>
        internal BulkUpdateToolbar<ElementType2> AddRepositoryItems()
        {
            foreach (var column in View.Columns.Where(column => column.ColumnEdit == null && column.ColumnType == typeof(bool)))
            {
                column.ColumnEdit = new RepositoryItemCheckEdit();
            }

            return this;
        }

        /// <summary>
        /// Applies the common grid view settings (ConfigureGridView).
        /// </summary>
        internal BulkUpdateToolbar<ElementType2> Apply() => ConfigureGridView();
    }
}

/*
 * Holds one grid column plus flags and delegates that each take a row object and return the
 * column's read-only state or editor, or read and write its value.
 */
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal sealed class ColumnDescriptor
    {
        public ColumnDescriptor(GridColumn column)
        {
            // Only the column is set here; the other members stay null or false until the code
            // that builds the descriptor assigns them.
            this.Column = column;
        }

        public GridColumn Column { get; }

        public Func<object, bool> ReadOnlyPredicate { get; set; }

        public Func<object, RepositoryItem> ColumnEditorFunction { get; set; }

        public Func<object, object> BindingGetter { get; set; }

        public Action<object, object> BindingSetter { get; set; }

        public bool IsOrdered { get; set; }

        public bool IsForHotKeys { get; set; }

        public bool IsComputed { get; set; }

        public bool IsUnique { get; set; }

        public UnitCategory? UnitType { get; internal set; }
    }
}

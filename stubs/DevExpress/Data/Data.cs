// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    /// <summary>The kind of a summary; the project's files only cast numbers to it.</summary>
    public enum SummaryItemType
    {
    }

    /// <summary>The type of the values of an unbound column (Bound: the column is bound to a field).</summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object,
    }

    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending,
    }

    public class RowDeletedEventArgs : EventArgs
    {
        public RowDeletedEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }

        /// <summary>The deleted row.</summary>
        public object Row { get; }
    }

    public delegate void RowDeletedEventHandler(object sender, RowDeletedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }

        /// <summary>The row whose selection changed (an invalid handle when many did).</summary>
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Mask
{
    /// <summary>Checks the text of a numeric mask.</summary>
    public class NumericMaskManager
    {
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}

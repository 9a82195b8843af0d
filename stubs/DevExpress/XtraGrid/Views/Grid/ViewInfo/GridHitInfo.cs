// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        Column,
        ColumnPanel,
        RowIndicator,
        Row,
        RowCell,
        EmptyRow,
        EmbeddedNavigator
    }

    /// <summary>What lies under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; set; }

        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;

        public GridColumn Column { get; set; }

        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;

        public bool InRowCell => HitTest == GridHitTest.RowCell;

        public bool InDataRow => InRow && RowHandle >= 0;

        /// <summary>Whether the point is on a group row (rows of this grid are never grouped into group rows).</summary>
        public bool InGroupRow => InRow && RowHandle < 0;
    }
}

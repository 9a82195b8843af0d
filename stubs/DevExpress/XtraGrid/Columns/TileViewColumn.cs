// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a tile view.</summary>
    public class TileViewColumn : GridColumn
    {
    }
}

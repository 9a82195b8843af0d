// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Names a text of the grid's own user interface. The project's files only compare its values with numbers.</summary>
    public enum GridStringId
    {
    }
}

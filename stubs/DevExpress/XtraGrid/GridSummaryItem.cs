// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    /// <summary>A summary a footer shows: its kind and the field it sums up.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem(SummaryItemType summaryType, string fieldName)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
        }

        public SummaryItemType SummaryType { get; set; }

        public string FieldName { get; set; }
    }
}

namespace DevExpress.XtraGrid.Controls
{
    /// <summary>The find panel of a grid.</summary>
    public class FindControl : System.Windows.Forms.Control
    {
    }
}

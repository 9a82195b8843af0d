using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace alleBex.Core.Revit.Points.Forms
{
    internal sealed partial class PointManager
    {
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// The input box of Add gets the point manager's icon and help.
            /// </summary>
            internal void ShowMessage(object sender, XtraMessageShowingArgs e) =>
                ControlExtensions.InitializeForm(e.Form, new PointManagerCommand(), false);

            /// <summary>
            /// An added point's values are written to the model by the next save.
            /// </summary>
            internal void SetPointParameter(PointManagerData point) => point.IsExternalDataUpToDate = false;

            /// <summary>
            /// Linked and computed points cannot be removed, so one of them in the selection stops
            /// the removal.
            /// </summary>
            internal bool ValidatePoints(PointManagerData[] points) => points.All(point => !point.IsReadOnly);

            internal bool HasBasePoint(PointManagerData point) => point.Point != null;

            internal bool HasFamilyInstance(PointManagerData point) => point.Point != null;

            internal bool IsNamedColumn(GridColumn column) => !string.IsNullOrEmpty(column.FieldName);

            internal int GetColumnIndex(GridColumn column) => column.VisibleIndex;

            /// <summary>
            /// Worksheet columns count from 1.
            /// </summary>
            internal ColumnIndex<GridColumn, int> PairColumnWithOffset(GridColumn column, int index) =>
                new ColumnIndex<GridColumn, int>(column, index + 1);

            internal string ReturnLabel(string label) => label;

            internal string ReturnText(string text) => text;

            internal string FormatName(string name) => name.Trim();

            internal bool IsTupleItemVisible((int, PointManagerData) item) => item.Item2 != null && item.Item2.IsVisible;
        }
    }
}

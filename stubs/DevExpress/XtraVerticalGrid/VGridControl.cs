// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>A grid whose rows are properties and whose columns are records.</summary>
    public class VGridControl : Control, ISupportInitialize
    {
        internal const int RowHeight = 18;

        public VGridControl()
        {
            Rows = new VGridRows();
        }

        public VGridRows Rows { get; }

        /// <summary>The editors the grid's rows use.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

        /// <summary>Editors kept outside the grid that its rows may also use.</summary>
        public DevExpress.XtraEditors.Repository.PersistentRepository ExternalRepository { get; set; }

        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        private bool IsInitializing { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;

        public event GetCustomRowCellStyleEventHandler RecordCellStyle;

        /// <summary>Finds the row under a point, from the plain layout: one line a visible row.</summary>
        public VGridHitInfo CalcHitInfo(Point point)
        {
            BaseRow[] visible = Rows.Flatten().Where(r => r.Visible).ToArray();
            int index = point.Y / RowHeight;
            return new VGridHitInfo { Row = point.Y >= 0 && index < visible.Length ? visible[index] : null };
        }

        public void BeginInit() => IsInitializing = true;

        public void EndInit() => IsInitializing = false;
    }

    public class VGridHitInfo
    {
        public BaseRow Row { get; set; }

        public int RecordIndex { get; set; } = -1;
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row of a vertical grid (with child rows).</summary>
    public abstract class BaseRow
    {
        protected BaseRow()
        {
            ChildRows = new VGridRows();
        }

        public string Name { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;

        public object Tag { get; set; }

        public VGridRows ChildRows { get; }

        public abstract RowProperties Properties { get; }
    }

    /// <summary>What a row shows: caption, field, type of an unbound value.</summary>
    public class RowProperties
    {
        public string Caption { get; set; } = string.Empty;

        public string FieldName { get; set; } = string.Empty;

        /// <summary>The type of the row's unbound value; Bound for a row bound to a field.</summary>
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }

        public object Value { get; set; }

        /// <summary>Whether the cell's value can be edited in the grid.</summary>
        public bool ReadOnly { get; set; }
    }

    public class EditorRow : BaseRow
    {
        private readonly RowProperties properties = new RowProperties();

        public override RowProperties Properties => properties;
    }

    public class CategoryRow : BaseRow
    {
        private readonly RowProperties properties = new RowProperties();

        public override RowProperties Properties => properties;
    }

    /// <summary>A row with several cells side by side, each with properties of its own.</summary>
    public class MultiEditorRow : BaseRow
    {
        public MultiEditorRow()
        {
            PropertiesCollection = new MultiEditorRowPropertiesCollection();
        }

        public MultiEditorRowPropertiesCollection PropertiesCollection { get; }

        public override RowProperties Properties => PropertiesCollection.Count > 0 ? PropertiesCollection[0] : null;
    }

    public class MultiEditorRowProperties : RowProperties
    {
    }

    public class MultiEditorRowPropertiesCollection : Collection<MultiEditorRowProperties>
    {
    }

    public class VGridRows : Collection<BaseRow>
    {
        public BaseRow this[string name] => Flatten().FirstOrDefault(r => r.Name == name);

        /// <summary>These rows and all their descendants, each parent first.</summary>
        public System.Collections.Generic.IEnumerable<BaseRow> Flatten()
        {
            foreach (BaseRow row in this)
            {
                yield return row;
                foreach (BaseRow child in row.ChildRows.Flatten())
                {
                    yield return child;
                }
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : System.EventArgs
    {
        public CellValueChangedEventArgs(Rows.BaseRow row, int recordIndex, int cellIndex, object value)
        {
            Row = row;
            RecordIndex = recordIndex;
            CellIndex = cellIndex;
            Value = value;
        }

        public Rows.BaseRow Row { get; }

        public int RecordIndex { get; }

        public int CellIndex { get; }

        public object Value { get; }
    }

    public delegate void GetCustomRowCellStyleEventHandler(object sender, GetCustomRowCellStyleEventArgs e);

    public class GetCustomRowCellStyleEventArgs : System.EventArgs
    {
        public GetCustomRowCellStyleEventArgs(Rows.BaseRow row, int recordIndex, int cellIndex, DevExpress.Utils.AppearanceObject appearance)
        {
            Row = row;
            RecordIndex = recordIndex;
            CellIndex = cellIndex;
            Appearance = appearance;
        }

        public Rows.BaseRow Row { get; }

        public int RecordIndex { get; }

        public int CellIndex { get; }

        public DevExpress.Utils.AppearanceObject Appearance { get; }
    }
}

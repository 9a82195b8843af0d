// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a view: which field it shows, how and where.</summary>
    public class GridColumn : Component
    {
        private bool visible;
        private int visibleIndex = -1;
        private ColumnSortOrder sortOrder;
        private int groupIndex = -1;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            OptionsEditForm = new OptionsColumnEditForm();
        }

        public ColumnView View { get; internal set; }

        public string Name { get; set; } = string.Empty;

        public string FieldName { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public string ToolTip { get; set; } = string.Empty;

        public object Tag { get; set; }

        public int Width { get; set; } = 75;

        public int MinWidth { get; set; } = 20;

        public int MaxWidth { get; set; }

        public ColumnSortMode SortMode { get; set; }

        public string UnboundExpression { get; set; } = string.Empty;

        public OptionsColumn OptionsColumn { get; }

        /// <summary>The editor of the column's cells.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();

        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo GroupFormat { get; } = new FormatInfo();

        /// <summary>The type of the values of an unbound column; Bound for a column bound to a field.</summary>
        public UnboundColumnType UnboundType { get; set; }

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                sortOrder = value;
                View?.InvalidateOrder();
            }
        }

        /// <summary>The type of the column's values: from UnboundType for an unbound column, else the type of the field in the data source.</summary>
        public System.Type ColumnType
        {
            get
            {
                switch (UnboundType)
                {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(System.DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Object: return typeof(object);
                }
                object source = View?.DataSource;
                if (source != null)
                {
                    PropertyDescriptor property = ListBindingHelper.GetListItemProperties(source, View.GridControl.DataMember, null).Find(FieldName, false);
                    if (property != null)
                    {
                        return property.PropertyType;
                    }
                }
                return typeof(object);
            }
        }

        /// <summary>The column's place among the grouping columns; -1 when the view is not grouped by it.</summary>
        public int GroupIndex
        {
            get => groupIndex;
            set
            {
                groupIndex = value < 0 ? -1 : value;
                View?.InvalidateOrder();
            }
        }

        /// <summary>Groups the view by this column, after the columns it is already grouped by.</summary>
        public void Group()
        {
            if (GroupIndex < 0)
            {
                GroupIndex = View == null ? 0 : View.Columns.Count(c => c.GroupIndex >= 0);
            }
        }

        /// <summary>Makes the column as wide as its caption and the text of its cells.</summary>
        public void BestFit()
        {
            int width = TextRenderer.MeasureText(GetCaption(), AppearanceHeader.Font).Width;
            if (View != null)
            {
                for (int row = 0; row < View.RowCount; row++)
                {
                    width = System.Math.Max(width, TextRenderer.MeasureText(View.GetRowCellDisplayText(row, this), AppearanceCell.Font).Width);
                }
            }
            Width = System.Math.Max(MinWidth, MaxWidth > 0 ? System.Math.Min(MaxWidth, width + 8) : width + 8);
        }

        public OptionsColumnEditForm OptionsEditForm { get; }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                // Hiding clears only this column's index and leaves the indexes of the visible
                // columns after it unchanged, so a gap stays, unlike DevExpress, which moves those
                // columns down to close it.
                if (!value)
                {
                    visibleIndex = -1;
                }
                else if (visibleIndex < 0)
                {
                    visibleIndex = View == null ? 0 : View.Columns.Count(c => c != this && c.Visible);
                }
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            // This sets only this column's index, so two visible columns can share an index or
            // leave gaps, unlike DevExpress, which shifts the other visible columns so their
            // indexes stay a run from 0.
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                visible = visibleIndex >= 0;
            }
        }

        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;

        public override string ToString() => GetCaption();
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>A list of columns that cannot be changed (the visible columns of a view, say).</summary>
    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> columns) : base(columns)
        {
        }
    }

    /// <summary>A column and the order the view sorts it in.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public ColumnSortOrder SortOrder { get; }
    }

    /// <summary>The sorting of a view: its columns in order, each with its sort order.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private int updateLevel;

        /// <summary>Raised when the sorting changes (once for a whole AddRange).</summary>
        internal event System.EventHandler Changed;

        public void AddRange(GridColumnSortInfo[] sortInfos)
        {
            updateLevel++;
            foreach (GridColumnSortInfo info in sortInfos)
            {
                Add(info);
            }
            updateLevel--;
            OnChanged();
        }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            base.InsertItem(index, item);
            item.Column.SortOrder = item.SortOrder;
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Column.SortOrder = ColumnSortOrder.None;
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumnSortInfo info in this)
            {
                info.Column.SortOrder = ColumnSortOrder.None;
            }
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (updateLevel == 0)
            {
                Changed?.Invoke(this, System.EventArgs.Empty);
            }
        }
    }

    public class OptionsColumnEditForm
    {
        public string Caption { get; set; } = string.Empty;

        public DevExpress.XtraGrid.EditForm.EditFormColumnCaptionLocation CaptionLocation { get; set; }
    }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        public GridColumnCollection(ColumnView view)
        {
            View = view;
        }

        public ColumnView View { get; }

        /// <summary>The column showing the field of that name (or, failing that, the column of that name).</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        /// <summary>Adds the column at the end; gives its index.</summary>
        public new int Add(GridColumn column)
        {
            base.Add(column);
            return Count - 1;
        }

        /// <summary>Adds a new column of the view's kind.</summary>
        public GridColumn Add()
        {
            GridColumn column = View.CreateColumn();
            Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn column = View.CreateColumn();
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName)
        {
            GridColumn column = AddField(fieldName);
            column.Visible = true;
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn column = AddVisible(fieldName);
            column.Caption = caption;
            return column;
        }

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);

        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = View;
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
            {
                column.View = null;
            }
            base.ClearItems();
        }
    }
}

namespace DevExpress.XtraGrid.EditForm
{
    public enum EditFormColumnCaptionLocation
    {
        Default,
        Near,
        Top,
        None
    }
}

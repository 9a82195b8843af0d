// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The table view: columns across, one line per row.</summary>
    public class GridView : ColumnView
    {
        internal const int RowHeight = 20;
        internal const int HeaderHeight = 20;
        internal const int IndicatorWidth = 20;
        internal const int NavigatorHeight = 20;

        public GridView()
        {
            OptionsView = new GridOptionsView();
            OptionsCustomization = new GridOptionsCustomization();
        }

        public GridOptionsView OptionsView { get; protected set; }

        public new GridOptionsBehavior OptionsBehavior => (GridOptionsBehavior)base.OptionsBehavior;

        public new GridOptionsSelection OptionsSelection => (GridOptionsSelection)base.OptionsSelection;

        public new GridOptionsFind OptionsFind => (GridOptionsFind)base.OptionsFind;

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsCustomization OptionsCustomization { get; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>The same setting as FocusRectStyle.</summary>
        public DrawFocusRectStyle DrawFocusRectStyle
        {
            get => FocusRectStyle;
            set => FocusRectStyle = value;
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();

        public int DetailHeight { get; set; } = 350;

        public int FixedLineWidth { get; set; } = 2;

        private int groupCount;

        /// <summary>How many columns the view is grouped by: the grouped columns once any column is grouped, else the count the designer set.</summary>
        public int GroupCount
        {
            get
            {
                int grouped = Columns.Count(c => c.GroupIndex >= 0);
                return grouped > 0 ? grouped : groupCount;
            }
            set => groupCount = value;
        }

        public int LevelIndent { get; set; } = -1;

        public int PreviewIndent { get; set; } = -1;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event RowCellCustomDrawEventHandler RowCellCustomDraw;

        public event CustomDrawEventHandler CustomDrawEmptyForeground;

        /// <summary>
        /// This stub never raises this event. DevExpress raises it when a column's Excel-style
        /// filter popup is opened.
        /// </summary>
        public event FilterPopupExcelPrepareTemplateEventHandler FilterPopupExcelPrepareTemplate;

        /// <summary>
        /// This stub never raises CustomDrawFooterCell or CustomDrawRowFooterCell, because Paint
        /// draws no footer even when ShowFooter is set. DevExpress raises them for each footer cell
        /// it draws.
        /// </summary>
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;

        public event FooterCellCustomDrawEventHandler CustomDrawRowFooterCell;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event RowStyleEventHandler RowStyle;

        public event RowCellStyleEventHandler RowCellStyle;

        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public event InitNewRowEventHandler InitNewRow;

        public event RowClickEventHandler RowClick;

        protected override ColumnViewOptionsBehavior CreateOptionsBehavior() => new GridOptionsBehavior();

        protected override ColumnViewOptionsSelection CreateOptionsSelection() => new GridOptionsSelection();

        protected override ColumnViewOptionsFind CreateOptionsFind() => new GridOptionsFind();

        /// <summary>Adds an empty row of the source's item type at the end, focuses it and raises InitNewRow.</summary>
        public void AddNewRow()
        {
            IList rows = Rows;
            if (rows == null)
            {
                return;
            }
            object row;
            if (rows is IBindingList bindingList && bindingList.AllowNew)
            {
                row = bindingList.AddNew();
            }
            else
            {
                Type itemType = System.Windows.Forms.ListBindingHelper.GetListItemType(rows);
                row = Activator.CreateInstance(itemType);
                rows.Add(row);
            }
            // DevExpress gives the new row GridControl.NewItemRowHandle, both as the focused
            // handle and in InitNewRow, until the row is committed. This stub instead uses the
            // handle of the row's index in the source, so the row is at once an ordinary data row.
            int handle = GetRowHandle(rows.IndexOf(row));
            FocusedRowHandle = handle;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(handle));
        }

        protected override int VisibleRowCapacity
        {
            get
            {
                int height = (GridControl?.ClientSize.Height ?? 0) - (OptionsView.ShowColumnHeaders ? HeaderHeight : 0) - (GridControl != null && GridControl.UseEmbeddedNavigator ? NavigatorHeight : 0);
                return Math.Max(1, height / RowHeight);
            }
        }

        /// <summary>Paints the view in the plain layout CalcHitInfo reads: the column headers, then one line a row from TopRowIndex.
        /// Each row asks RowStyle, each cell RowCellStyle, then CustomDrawCell and RowCellCustomDraw, which may draw it themselves;
        /// a cell with an error gets a red frame; an empty view asks CustomDrawEmptyForeground.</summary>
        protected internal override void Paint(Graphics graphics, Rectangle bounds)
        {
            using (GraphicsCache cache = new GraphicsCache(graphics))
            {
                graphics.FillRectangle(SystemBrushes.Window, bounds);
                int left = bounds.Left + (OptionsView.ShowIndicator ? IndicatorWidth : 0);
                int top = bounds.Top;
                if (OptionsView.ShowColumnHeaders)
                {
                    int x = left;
                    foreach (GridColumn column in VisibleColumns)
                    {
                        Rectangle header = new Rectangle(x, top, column.Width, HeaderHeight);
                        graphics.FillRectangle(SystemBrushes.Control, header);
                        graphics.DrawRectangle(SystemPens.ControlDark, header);
                        System.Windows.Forms.TextRenderer.DrawText(graphics, column.GetCaption(), column.AppearanceHeader.Font, header, SystemColors.ControlText, System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.Left);
                        x += column.Width;
                    }
                    top += HeaderHeight;
                }
                int bottom = bounds.Bottom - (GridControl != null && GridControl.UseEmbeddedNavigator ? NavigatorHeight : 0);
                // Only headers and cells are drawn here. DevExpress also draws the group panel
                // when ShowGroupPanel is true, which is the default, as well as the footer, group
                // rows and the Row and FocusedRow appearances with skin colours. This stub ignores
                // those settings.
                if (RowCount == 0)
                {
                    CustomDrawEmptyForeground?.Invoke(this, new CustomDrawEventArgs(cache, Rectangle.FromLTRB(bounds.Left, top, bounds.Right, bottom), new AppearanceObject()));
                    return;
                }
                for (int handle = Math.Max(0, TopRowIndex); handle < RowCount && top + RowHeight <= bottom; handle++, top += RowHeight)
                {
                    AppearanceObject rowAppearance = new AppearanceObject();
                    if (handle == FocusedRowHandle && Appearance.FocusedRow.BackColor != Color.Empty)
                    {
                        rowAppearance.BackColor = Appearance.FocusedRow.BackColor;
                    }
                    RowStyle?.Invoke(this, new RowStyleEventArgs(handle, rowAppearance));
                    int x = left;
                    foreach (GridColumn column in VisibleColumns)
                    {
                        Rectangle cell = new Rectangle(x, top, column.Width, RowHeight);
                        AppearanceObject appearance = new AppearanceObject { BackColor = rowAppearance.BackColor, ForeColor = rowAppearance.ForeColor, Font = column.AppearanceCell.Font };
                        object value = GetRowCellValue(handle, column);
                        RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(handle, column, value, appearance));
                        RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(cache, cell, appearance, handle, column, value, GetRowCellDisplayText(handle, column));
                        CustomDrawCell?.Invoke(this, e);
                        RowCellCustomDraw?.Invoke(this, e);
                        if (!e.Handled)
                        {
                            e.DefaultDraw();
                        }
                        // DevExpress marks a cell that has an error with an error icon inside the
                        // cell. This stub only draws a red frame around it.
                        graphics.DrawRectangle(GetCellError(handle, column) == null ? SystemPens.ControlLight : Pens.Red, cell);
                        x += column.Width;
                    }
                }
            }
        }

        /// <summary>Fits each visible column to its caption and cells.</summary>
        public void BestFitColumns()
        {
            foreach (GridColumn column in VisibleColumns)
            {
                column.BestFit();
            }
        }

        /// <summary>Expands the group rows; this grid shows its rows ungrouped, so there are none to expand.</summary>
        public void ExpandAllGroups()
        {
        }

        /// <summary>Whether the handle is a group row's; this grid shows its rows ungrouped, so none is.</summary>
        public bool IsGroupRow(int rowHandle) => false;

        /// <summary>How many rows lie under a group row: every row under the root (the invalid handle), none under any other, as the rows are ungrouped.</summary>
        public int GetChildRowCount(int groupRowHandle) => groupRowHandle == GridControl.InvalidRowHandle ? RowCount : 0;

        /// <summary>The handle of a group row's child row (see GetChildRowCount).</summary>
        public int GetChildRowHandle(int groupRowHandle, int childIndex) =>
            groupRowHandle == GridControl.InvalidRowHandle && IsValidRowHandle(childIndex) ? childIndex : GridControl.InvalidRowHandle;

        /// <summary>Finds what lies under a point of the grid, from the plain layout: a header line, fixed-height rows, columns by width, the navigator at the bottom.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            Size size = GridControl?.ClientSize ?? Size.Empty;
            if (GridControl != null && GridControl.UseEmbeddedNavigator && point.Y >= size.Height - NavigatorHeight && point.Y < size.Height)
            {
                info.HitTest = GridHitTest.EmbeddedNavigator;
                return info;
            }
            int x = OptionsView.ShowIndicator ? IndicatorWidth : 0;
            if (point.X >= 0 && point.X < x)
            {
                info.HitTest = GridHitTest.RowIndicator;
            }
            foreach (GridColumn column in VisibleColumns)
            {
                if (point.X >= x && point.X < x + column.Width)
                {
                    info.Column = column;
                    break;
                }
                x += column.Width;
            }
            // The rows start right under the headers in this stub, with nothing for the group
            // panel, a horizontal scroll offset or a footer. In DevExpress these shift the areas,
            // so the same point can hit a different row or column there.
            int top = OptionsView.ShowColumnHeaders ? HeaderHeight : 0;
            if (point.Y >= 0 && point.Y < top)
            {
                info.HitTest = info.Column != null ? GridHitTest.Column : GridHitTest.ColumnPanel;
                return info;
            }
            int row = TopRowIndex + (point.Y - top) / RowHeight;
            if (point.Y >= top && IsValidRowHandle(row))
            {
                info.RowHandle = row;
                if (info.Column != null)
                {
                    info.HitTest = GridHitTest.RowCell;
                }
                else if (info.HitTest != GridHitTest.RowIndicator)
                {
                    info.HitTest = GridHitTest.Row;
                }
                return info;
            }
            info.HitTest = GridHitTest.EmptyRow;
            info.Column = null;
            return info;
        }

        /// <summary>A press on a cell focuses its row and column and raises RowClick; a right press raises PopupMenuShowing; then MouseDown.</summary>
        protected internal override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            GridHitInfo info = CalcHitInfo(e.Location);
            if (info.InDataRow)
            {
                FocusedRowHandle = info.RowHandle;
                if (info.Column != null)
                {
                    FocusedColumn = info.Column;
                }
                RowClick?.Invoke(this, new RowClickEventArgs(e, info));
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                GridMenuType menuType = info.HitTest == GridHitTest.Column ? GridMenuType.Column : info.InDataRow ? GridMenuType.Row : GridMenuType.User;
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menuType, new DevExpress.XtraGrid.Menu.GridViewMenu(this), info));
            }
            base.OnMouseDown(e);
        }

        /// <summary>The editor of a cell: the column's, unless CustomRowCellEdit gives another.</summary>
        protected override DevExpress.XtraEditors.Repository.RepositoryItem GetRowCellEditor(int rowHandle, GridColumn column)
        {
            CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }
    }

    public enum GridFindPanelLocation
    {
        Default,
        Panel,
        GroupPanel
    }

    public class GridOptionsFind : ColumnViewOptionsFind
    {
        public GridFindPanelLocation FindPanelLocation { get; set; }
    }

    public class GridViewAppearances
    {
        public DevExpress.Utils.AppearanceObject Row { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject FocusedRow { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public class GridViewPrintAppearances
    {
        public DevExpress.Utils.AppearanceObject Row { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }

    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    public enum GroupFooterShowMode
    {
        Hidden,
        VisibleIfExpanded,
        VisibleAlways
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ShowColumnHeaders { get; set; } = true;

        public bool ColumnAutoWidth { get; set; } = true;

        public bool ShowFooter { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowDetailButtons { get; set; } = true;

        public bool ShowGroupedColumns { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public NewItemRowPosition NewItemRowPosition { get; set; }

        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public DevExpress.Utils.DefaultBoolean AllowAddRows { get; set; } = DevExpress.Utils.DefaultBoolean.Default;

        public DevExpress.Utils.DefaultBoolean AllowDeleteRows { get; set; } = DevExpress.Utils.DefaultBoolean.Default;

        public DevExpress.Utils.DefaultBoolean AllowDrawEditorBorder { get; set; } = DevExpress.Utils.DefaultBoolean.Default;

        public DevExpress.Utils.DefaultBoolean AlignGroupSummaryInGroupRow { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
    }

    public class GridOptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }

        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public DevExpress.Utils.DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; } = DevExpress.Utils.DefaultBoolean.Default;

        public DevExpress.Utils.DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowSort { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;
    }
}

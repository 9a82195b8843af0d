// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, GridHitInfo hitInfo) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            HitInfo = hitInfo;
        }

        public GridHitInfo HitInfo { get; }

        public int RowHandle => HitInfo.RowHandle;

        public GridColumn Column => HitInfo.Column;

        /// <summary>
        /// The stub's GridView raises RowClick only after it has focused the row and cell, and it
        /// never reads Handled, so setting it changes nothing here. In DevExpress, setting Handled
        /// to true stops the grid's own handling of the click.
        /// </summary>
        public bool Handled { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Lets a handler change how a row looks.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// The stub's GridView sets the focused row's colour before raising RowStyle, so the
        /// handler's colour always wins and nothing reads HighPriority. In DevExpress, HighPriority
        /// set to true is what lets RowStyle colours win over the focused and selected row
        /// appearance.
        /// </summary>
        public bool HighPriority { get; set; }
    }

    /// <summary>Lets a handler change how a cell looks.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object CellValue { get; }

        public AppearanceObject Appearance { get; }
    }

    /// <summary>Lets a handler choose the editor of one cell.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void FilterPopupExcelPrepareTemplateEventHandler(object sender, FilterPopupExcelPrepareTemplateEventArgs e);

    /// <summary>Hands over the control a column's filter popup is built from, before it is shown.</summary>
    public class FilterPopupExcelPrepareTemplateEventArgs : EventArgs
    {
        public FilterPopupExcelPrepareTemplateEventArgs(GridColumn column, Control template)
        {
            Column = column;
            Template = template;
        }

        public GridColumn Column { get; }

        public Control Template { get; set; }
    }

    public enum GridMenuType
    {
        User,
        Column,
        Group,
        Summary,
        Row
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Hands over a context menu before it is shown.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DevExpress.XtraGrid.Menu.GridViewMenu menu, GridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
        }

        public GridMenuType MenuType { get; }

        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }

        public GridHitInfo HitInfo { get; }

        public bool Allow { get; set; } = true;
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>Lets a handler draw a footer cell.</summary>
    public class FooterCellCustomDrawEventArgs : DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs
    {
        public FooterCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column, FooterCellInfoArgs info)
            : base(cache, bounds, appearance)
        {
            Column = column;
            Info = info;
        }

        public GridColumn Column { get; }

        public FooterCellInfoArgs Info { get; }

        protected override string DefaultText => Info?.DisplayText ?? string.Empty;
    }

    /// <summary>What a footer cell shows: its summary and the summary's value.</summary>
    public class FooterCellInfoArgs
    {
        public FooterCellInfoArgs(GridSummaryItem summaryItem, object value)
        {
            SummaryItem = summaryItem;
            Value = value;
            DisplayText = value == null ? string.Empty : value.ToString();
        }

        public GridSummaryItem SummaryItem { get; }

        public object Value { get; }

        /// <summary>The text the cell shows (the value's text unless a handler sets another).</summary>
        public string DisplayText { get; set; }
    }
}

/*
 * Invoke and SetSortMode both set a DevExpress grid column's SortMode. Choosing
 * ColumnSortMode.Custom makes the view raise CustomColumnSort for that column, and SelfHolder432
 * subscribes handlers to that event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SelfInstanceHolder662
    {
        internal static void Invoke(GridColumn column, ColumnSortMode mode) => column.SortMode = mode;

        internal static void SetSortMode(GridColumn column, ColumnSortMode mode) => column.SortMode = mode;
    }
}

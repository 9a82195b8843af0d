/*
 * Returns the ColumnView that owns a grid column: Call, Invoke and GetView all return the same
 * column.View.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class ZephyrSlot
    {
        /// <summary>
        /// ColumnView is the DevExpress base type for column-based views, so the result may be a
        /// GridView or another view built on it.
        /// </summary>
        internal static ColumnView Call(GridColumn column) => column.View;

        internal static ColumnView Invoke(GridColumn column) => column.View;

        internal static ColumnView GetView(GridColumn column) => column.View;
    }
}

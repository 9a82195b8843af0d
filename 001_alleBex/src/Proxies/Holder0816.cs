/*
 * Invoke and GetRow are interchangeable: both ask a DevExpress ColumnView for the data object
 * behind a row handle and pass it back as a plain object, so the caller must cast it to its own
 * row type.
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
    internal static class Holder0816
    {
        internal static object Invoke(ColumnView view, int rowHandle) => view.GetRow(rowHandle);

        internal static object GetRow(ColumnView view, int rowHandle) => view.GetRow(rowHandle);
    }
}

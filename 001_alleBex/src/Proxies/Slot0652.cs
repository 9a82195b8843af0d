/*
 * Returns the grid menu carried by the DevExpress popup-menu event arguments, for handlers of the
 * grid's PopupMenuShowing event.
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
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Menu;

namespace alleBex
{
    internal static class Slot0652
    {
        /// <summary>
        /// The menu is the one the grid is about to show, so items a handler adds to it here appear
        /// in the popup.
        /// </summary>
        internal static GridViewMenu Invoke(PopupMenuShowingEventArgs e) => e.Menu;
    }
}

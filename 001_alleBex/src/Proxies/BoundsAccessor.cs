/*
 * Reads the rectangle that a DevExpress custom-draw event paints into.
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
    internal static class BoundsAccessor
    {
        /// <summary>
        /// Painting code uses these bounds to place its output within the area being drawn.
        /// </summary>
        internal static Rectangle Invoke(CustomDrawEventArgs e) => e.Bounds;
    }
}

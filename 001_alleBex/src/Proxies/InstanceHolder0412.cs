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
    /// <summary>
    /// Both methods hand back a pen owned by the cache.
    /// </summary>
    internal static class InstanceHolder0412
    {
        /// <summary>
        /// Callers must not dispose this pen; its lifetime belongs to the GraphicsCache.
        /// </summary>
        internal static Pen Invoke(GraphicsCache cache, Color color) => cache.GetPen(color);

        /// <summary>
        /// Does the same as Invoke.
        /// </summary>
        internal static Pen GetPen(GraphicsCache cache, Color color) => cache.GetPen(color);
    }
}

/*
 * Reads the hint text of a custom button on a DevExpress data navigator; it returns whatever was
 * last assigned to Hint, and a null button throws NullReferenceException.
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
    internal static class NavigatorButtonHintReader
    {
        internal static string GetHint(NavigatorCustomButton button) => button.Hint;
    }
}

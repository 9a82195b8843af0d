/*
 * Hands a DataTable to API.ViewData together with an owner window, title, info text, selection
 * flag, icon and help link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;
using System.Drawing;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class KnotTyer
    {
        /// <summary>
        /// Returns the string array that API.ViewData gives back, with nothing altered.
        /// </summary>
        internal static string[] ViewData(DataTable table, System.Windows.Forms.IWin32Window owner, string title, string infoText, bool showSelection, Icon icon, string helpLink) => API.ViewData(table, owner, title, infoText, showSelection, icon, helpLink);
    }
}

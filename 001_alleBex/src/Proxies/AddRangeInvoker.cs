/*
 * Appends an array of editor buttons to a DevExpress editor's button collection in one call,
 * keeping the array's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class AddRangeInvoker
    {
        internal static void Invoke(EditorButtonCollection buttons, EditorButton[] items) => buttons.AddRange(items);
    }
}

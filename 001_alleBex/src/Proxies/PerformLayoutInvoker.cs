/*
 * Makes a Windows Forms control lay out its child controls right away, instead of waiting for the
 * next layout pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class PerformLayoutInvoker
    {
        internal static void Invoke(Control control) => control.PerformLayout();
    }
}

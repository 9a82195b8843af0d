/*
 * Resumes layout on a WinForms control; when performLayout is true, pending layout requests run at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ResumeLayoutInvoker
    {
        internal static void Invoke(Control control, bool performLayout) => control.ResumeLayout(performLayout);
    }
}

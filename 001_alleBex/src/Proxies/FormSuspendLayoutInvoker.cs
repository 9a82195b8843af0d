/*
 * Suspends layout logic on a form until a matching ResumeLayout call lifts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class FormSuspendLayoutInvoker
    {
        internal static void InvokeDirect(Form form) => form.SuspendLayout();
    }
}

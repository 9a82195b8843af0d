/*
 * Resumes layout on a form, optionally performing pending layout at once; it pairs with an earlier
 * SuspendLayout call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class FormResumeLayoutInvoker
    {
        internal static void InvokeDirect(Form form, bool performLayout) => form.ResumeLayout(performLayout);
    }
}

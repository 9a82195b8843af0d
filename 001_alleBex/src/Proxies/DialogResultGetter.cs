/*
 * Reads the DialogResult currently set on a form, which stays None until something assigns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class DialogResultGetter
    {
        internal static DialogResult InvokeDirect(Form form) => form.DialogResult;
    }
}

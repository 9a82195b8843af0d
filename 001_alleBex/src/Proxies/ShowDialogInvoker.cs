/*
 * Shows the form modally over owner and returns the DialogResult the form closed with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ShowDialogInvoker
    {
        /// <summary>
        /// The call blocks until the form closes.
        /// </summary>
        internal static DialogResult Invoke(Form form, IWin32Window owner) => form.ShowDialog(owner);
    }
}

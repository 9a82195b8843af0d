/*
 * Sets the Cancel flag of a form-closing event, where a value of true keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class CancelSetter
    {
        internal static void Invoke(FormClosingEventArgs e, bool cancel) => e.Cancel = cancel;
    }
}

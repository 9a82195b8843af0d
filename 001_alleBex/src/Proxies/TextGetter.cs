/*
 * Returns the control's current Text, read at the moment of the call from the WinForms control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class TextGetter
    {
        internal static string Invoke(Control control) => control.Text;
    }
}

/*
 * Sets the WinForms control's Text to the given string; setting it can raise the control's
 * TextChanged event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class TextSetter
    {
        internal static void Invoke(Control control, string text) => control.Text = text;
    }
}

/*
 * Shows or hides a WinForms form's minimize box by setting MinimizeBox to the given value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class MinimizeBoxSetter
    {
        internal static void Invoke(Form form, bool value) => form.MinimizeBox = value;
    }
}

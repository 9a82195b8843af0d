/*
 * Adds a control to a control collection. This makes the collection's owner the control's parent
 * and removes the control from any earlier parent's collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlAdder
    {
        internal static void Invoke(Control.ControlCollection controls, Control control) => controls.Add(control);
    }
}

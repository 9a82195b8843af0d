/*
 * Gives the collection of child controls of a control. Both methods read the same Controls
 * property, so adding or removing through the result changes that control's children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlsGetter
    {
        internal static Control.ControlCollection Invoke(Control control) => control.Controls;

        internal static Control.ControlCollection InvokeDirect(Control control) => control.Controls;
    }
}

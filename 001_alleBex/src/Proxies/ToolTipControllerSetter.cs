/*
 * Assigns the ToolTipController that shows tooltips for the given DevExpress control, replacing
 * any controller it had before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace alleBex
{
    internal static class ToolTipControllerSetter
    {
        internal static void Invoke(BaseControl control, ToolTipController controller) => control.ToolTipController = controller;
    }
}

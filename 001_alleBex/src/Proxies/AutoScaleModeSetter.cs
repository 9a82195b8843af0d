/*
 * Sets a WinForms container control's AutoScaleMode, which decides whether it rescales by font, by
 * DPI, or not at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class AutoScaleModeSetter
    {
        internal static void InvokeDirect(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;
    }
}

/*
 * Returns the Hwnd handle of a WindowInfo, which the caller passes by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder059
    {
        internal static IntPtr GetHwnd(ref WindowInfo window) => window.Hwnd;
    }
}

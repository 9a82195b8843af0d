/*
 * Returns the native window handle of any IWin32Window, for example a Windows Forms form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0589
    {
        internal static IntPtr GetHandle(IWin32Window window) => window.Handle;
    }
}

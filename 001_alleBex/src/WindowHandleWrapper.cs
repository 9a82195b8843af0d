/*
 * Wraps a raw window handle as an IWin32Window, so it can be passed where WinForms expects an
 * owner window, such as a dialog owner.
 */
using System;
using System.Windows.Forms;
using alleBex;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class WindowHandleWrapper : IWin32Window
    {
        private readonly IntPtr handle;
        public WindowHandleWrapper(IntPtr handle)
        {
            this.handle = handle;
        }
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }
    }
}

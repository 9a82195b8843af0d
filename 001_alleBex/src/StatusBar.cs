using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace alleBex
{
    /// <summary>
    /// Revit's status bar, the status bar control in Revit's main window. Text set here stays
    /// until Revit or another command replaces it.
    /// </summary>
    internal sealed class StatusBar
    {
        private const string StatusBarClassName = "msctls_statusbar32";

        private StatusBar()
        {
        }

        internal static StatusBar Instance { get; } = new StatusBar();

        /// <summary>
        /// Shows the text; nothing happens when the status bar cannot be found.
        /// </summary>
        internal void SetText(string text)
        {
            IntPtr mainWindow = Process.GetCurrentProcess().MainWindowHandle;
            if (mainWindow == IntPtr.Zero)
            {
                return;
            }
            IntPtr statusBar = FindWindowEx(mainWindow, IntPtr.Zero, StatusBarClassName, null);
            if (statusBar != IntPtr.Zero)
            {
                SetWindowText(statusBar, text ?? string.Empty);
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowTitle);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetWindowText(IntPtr window, string text);
    }
}

/*
 * Reports whether the foreground window handle equals the main window handle by comparing the raw
 * IntPtr values.
 */
using System;

namespace alleBex
{
    internal static class SlotHolder0852
    {
        internal static bool AreEqual(IntPtr foregroundWindow, IntPtr mainWindow) => foregroundWindow == mainWindow;
    }
}

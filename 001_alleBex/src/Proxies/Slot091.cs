/*
 * Returns the main window handle held by DocumentProvider.
 */
using System;

namespace alleBex
{
    internal static class Slot091
    {
        internal static IntPtr Apply() => DocumentProvider.MainWindowHandle;
    }
}

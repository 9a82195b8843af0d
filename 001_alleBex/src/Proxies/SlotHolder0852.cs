using System;

namespace alleBex
{
    internal static class SlotHolder0852
    {
        internal static bool eca1be15dda8420c2373091f2099d2567d0(IntPtr foregroundWindow, IntPtr mainWindow) => foregroundWindow == mainWindow;
    }
}

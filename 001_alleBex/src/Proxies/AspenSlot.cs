/*
 * Returns the system's standard warning icon.
 */
using System.Drawing;

namespace alleBex
{
    internal static class AspenSlot
    {
        internal static Icon Invoke() => SystemIcons.Warning;
    }
}

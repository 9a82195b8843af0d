/*
 * Returns the system's GrayText color, read from SystemColors on each call.
 */
using System.Drawing;

namespace alleBex
{
    internal static class SingletonHolder0627
    {
        internal static Color Call() => SystemColors.GrayText;
    }
}

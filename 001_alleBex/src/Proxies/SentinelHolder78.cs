/*
 * Reads the current HighlightColor value from SelectionSettings as a drawing color.
 */
using System.Drawing;

namespace alleBex
{
    internal static class SentinelHolder78
    {
        internal static Color Get() => SelectionSettings.HighlightColor.Value;
    }
}

/*
 * Sets the horizontal text alignment on a drawing string format.
 */
using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder1285
    {
        internal static void Invoke(StringFormat format, StringAlignment alignment) => format.Alignment = alignment;
    }
}

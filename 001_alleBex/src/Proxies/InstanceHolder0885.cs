/*
 * Sets the vertical alignment of text that is drawn with a StringFormat.
 */
using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder0885
    {
        internal static void Invoke(StringFormat format, StringAlignment alignment) => format.LineAlignment = alignment;
    }
}

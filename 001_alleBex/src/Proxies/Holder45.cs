/*
 * Both methods build a Color from a packed 32-bit ARGB value, with alpha in the top byte. For
 * example, unchecked((int)0xFF0000FF) gives opaque blue.
 */
using System.Drawing;

namespace alleBex
{
    internal static class Holder45
    {
        internal static Color Invoke(int argb) => Color.FromArgb(argb);

        internal static Color Get(int argb) => Color.FromArgb(argb);
    }
}

/*
 * Creates a new ImageConverter on each call, for converting images to and from bytes.
 */
using System.Drawing;

namespace alleBex
{
    internal static class DuneFalcon
    {
        internal static ImageConverter Invoke() => new ImageConverter();
    }
}

/*
 * Returns the Width component of a System.Drawing.Size value.
 */
using System.Drawing;

namespace alleBex
{
    internal static class ServiceHolder662
    {
        internal static int Call(Size size) => size.Width;
    }
}

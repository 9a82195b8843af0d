/*
 * Reads a Size's Height, with both methods identical; passing the struct by ref avoids copying it.
 */
using System.Drawing;

namespace alleBex
{
    internal static class SelfHolder0572
    {
        internal static int Call(ref Size size) => size.Height;

        internal static int GetHeight(ref Size size) => size.Height;
    }
}

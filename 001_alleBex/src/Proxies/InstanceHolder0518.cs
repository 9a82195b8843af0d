using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder0518
    {
        /// <summary>
        /// Call and GetWidth are identical. The ref only avoids copying the struct.
        /// </summary>
        internal static int Call(ref Size size) => size.Width;

        internal static int GetWidth(ref Size size) => size.Width;
    }
}

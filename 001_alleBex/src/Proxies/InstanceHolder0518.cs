using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder0518
    {
        internal static int Call(ref Size size) => size.Width;

        internal static int eca1be15dda8420c2373091f2099d2567d0(ref Size size) => size.Width;
    }
}

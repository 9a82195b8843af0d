using System.Drawing;

namespace alleBex
{
    internal static class SelfHolder0572
    {
        internal static int Call(ref Size size) => size.Height;

        internal static int eca1be15dda8420c2373091f2099d2567d0(ref Size size) => size.Height;
    }
}

using System.Drawing;

namespace alleBex
{
    internal static class SelfHolder084
    {
        internal static Color Call() => Color.Red;

        internal static Color eca1be15dda8420c2373091f2099d2567d0() => Color.Red;
    }
}

namespace alleBex
{
    internal static class InstanceHolder12116
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0(ref WindowInfo window) => window.Text;
    }
}

namespace alleBex
{
    internal static class Slot023
    {
        internal static int Invoke(string text) => text.Length;

        internal static int Call(string text) => text.Length;

        internal static int Apply(string text) => text.Length;

        internal static int eca1be15dda8420c2373091f2099d2567d0(string text) => text.Length;
    }
}

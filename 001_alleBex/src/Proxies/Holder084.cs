using System.Windows.Input;

namespace alleBex
{
    internal static class Holder084
    {
        internal static bool eca1be15dda8420c2373091f2099d2567d0(Key key) => Keyboard.IsKeyDown(key);
    }
}

/*
 * Reports whether the given WPF key is currently held down.
 */
using System.Windows.Input;

namespace alleBex
{
    internal static class Holder084
    {
        internal static bool IsKeyDown(Key key) => Keyboard.IsKeyDown(key);
    }
}

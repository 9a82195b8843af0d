/*
 * Asks the WPF Keyboard class whether the given key is currently held down.
 */
using System.Windows.Input;

namespace alleBex
{
    internal static class SingletonHolder0816
    {
        internal static bool IsKeyDown(Key key) => Keyboard.IsKeyDown(key);
    }
}

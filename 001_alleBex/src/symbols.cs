/*
 * Declares a bool-returning callback with two native-sized arguments and a 0/1 enum.
 */
namespace alleBex
{
    internal delegate bool ChildWindowCallback(nint hChildWnd, nuint lparam);
    internal enum Toggle : int
    {
        Off = 0,
        On = 1
    }
}

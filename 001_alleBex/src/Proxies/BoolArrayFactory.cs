/*
 * Creates a bool array of the given length with every element false; a negative length throws
 * OverflowException.
 */
namespace alleBex
{
    internal static class BoolArrayFactory
    {
        internal static bool[] CreateBoolArray(int length) => new bool[length];
    }
}

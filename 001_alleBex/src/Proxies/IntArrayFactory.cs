/*
 * Creates an int array of the given length, all zeros; negative throws.
 */
namespace alleBex
{
    internal static class IntArrayFactory
    {
        internal static int[] CreateArray(int length) => new int[length];
    }
}

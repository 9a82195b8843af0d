/*
 * Returns an int array's element count as a long.
 */
namespace alleBex
{
    internal static class IntArrayLength
    {
        internal static long GetLength(int[] array) => array.LongLength;
    }
}

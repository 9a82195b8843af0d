/*
 * Returns the Length of any array, whatever its element type; null throws.
 */
namespace alleBex
{
    internal static class StringArrayLengthReader
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }
}

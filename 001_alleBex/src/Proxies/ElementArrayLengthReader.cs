/*
 * Reads an array's length as an int.
 */
namespace alleBex
{
    internal static class ElementArrayLengthReader
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }
}

/*
 * Reads the element count of a byte array as a 64-bit long.
 */
namespace alleBex
{
    internal static class ByteArrayLengthReader
    {
        internal static long GetLength(byte[] array) => array.LongLength;
    }
}

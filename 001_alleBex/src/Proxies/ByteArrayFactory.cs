/*
 * Creates a zero-filled byte array of the given length; a negative length throws
 * OverflowException.
 */
namespace alleBex
{
    internal static class ByteArrayFactory
    {
        internal static byte[] CreateByteArray(int length) => new byte[length];
    }
}

/*
 * Casts an object to a byte array; other types throw InvalidCastException, and null passes through
 * as null.
 */
namespace alleBex
{
    internal static class ByteArrayCaster
    {
        internal static byte[] CastToByteArray(object value) => (byte[])value;
    }
}

/*
 * Decodes a byte array to a string using the given encoding.
 */
using System.Text;

namespace alleBex
{
    internal static class SelfHolder14
    {
        internal static string Call(Encoding encoding, byte[] bytes) => encoding.GetString(bytes);
    }
}

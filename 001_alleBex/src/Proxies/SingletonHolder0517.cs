/*
 * Encodes text to a byte array using the encoding the caller supplies.
 */
using System.Text;

namespace alleBex
{
    internal static class SingletonHolder0517
    {
        internal static byte[] Call(Encoding encoding, string text) => encoding.GetBytes(text);
    }
}

/*
 * Encodes a character array into bytes with the given encoding.
 */
using System.Text;

namespace alleBex
{
    internal static class BasaltJetty
    {
        internal static byte[] Call(Encoding encoding, char[] chars) => encoding.GetBytes(chars);
    }
}

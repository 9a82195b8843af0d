/*
 * Returns the shared UTF-8 encoding, Encoding.UTF8, whose preamble is a byte order mark.
 */
using System.Text;

namespace alleBex
{
    internal static class Holder26
    {
        internal static Encoding Invoke() => Encoding.UTF8;
    }
}

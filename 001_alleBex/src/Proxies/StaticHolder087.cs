/*
 * Writes count bytes from buffer, starting at offset, to the given stream.
 */
using System.IO;

namespace alleBex
{
    internal static class StaticHolder087
    {
        internal static void Call(Stream stream, byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count);
    }
}

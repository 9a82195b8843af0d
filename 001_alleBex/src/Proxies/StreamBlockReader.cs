/*
 * Reads up to count bytes into buffer at offset; it can return fewer, and 0 at stream end.
 */
using System.IO;

namespace alleBex
{
    internal static class StreamBlockReader
    {
        internal static int Call(Stream stream, byte[] buffer, int offset, int count) => stream.Read(buffer, offset, count);
    }
}

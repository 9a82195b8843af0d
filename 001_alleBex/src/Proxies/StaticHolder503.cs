/*
 * Returns a stream's length in bytes; a stream that cannot seek throws NotSupportedException.
 */
using System.IO;

namespace alleBex
{
    internal static class StaticHolder503
    {
        internal static long Call(Stream stream) => stream.Length;
    }
}

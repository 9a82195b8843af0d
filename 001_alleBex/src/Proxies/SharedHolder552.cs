/*
 * Moves the stream's position. A stream that cannot seek throws NotSupportedException.
 */
using System.IO;

namespace alleBex
{
    internal static class SharedHolder552
    {
        internal static void Call(Stream stream, long position) => stream.Position = position;
    }
}

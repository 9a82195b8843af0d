/*
 * Wraps a stream in a UTF-8 StreamReader; disposing the reader also closes the stream.
 */
using System.IO;

namespace alleBex
{
    internal static class SingletonHolder12213
    {
        internal static StreamReader Get(Stream stream) => new StreamReader(stream);
    }
}

/*
 * Reads all remaining text from the reader into one string.
 */
using System.IO;

namespace alleBex
{
    internal static class FjordEngine
    {
        internal static string Invoke(TextReader reader) => reader.ReadToEnd();
    }
}

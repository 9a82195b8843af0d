/*
 * Reads a whole file as one string; a missing file throws.
 */
using System.IO;

namespace alleBex
{
    internal static class FileTextReader
    {
        internal static string Call(string path) => File.ReadAllText(path);
    }
}

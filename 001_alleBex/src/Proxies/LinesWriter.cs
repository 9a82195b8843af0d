/*
 * Writes each string as its own line to a file, creating the file or overwriting it.
 */
using System.Collections.Generic;
using System.IO;

namespace alleBex
{
    internal static class LinesWriter
    {
        internal static void Invoke(string path, IEnumerable<string> lines) => File.WriteAllLines(path, lines);
    }
}

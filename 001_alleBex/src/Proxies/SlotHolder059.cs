/*
 * Lists the files in one directory, top level only, that match a search pattern such as "*.txt",
 * through Directory.GetFiles.
 */
using System.IO;

namespace alleBex
{
    internal static class SlotHolder059
    {
        internal static string[] Invoke(string directory, string searchPattern) => Directory.GetFiles(directory, searchPattern);
    }
}

/*
 * Lists file paths in a folder that match a pattern, optionally searching subfolders too.
 */
using System.IO;

namespace alleBex
{
    internal static class FjordJetty
    {
        internal static string[] Invoke(string folder, string searchPattern, SearchOption searchOption) => Directory.GetFiles(folder, searchPattern, searchOption);
    }
}

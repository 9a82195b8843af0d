/*
 * Creates the directory and any missing parents; directories that already exist raise no error.
 */
using System.IO;

namespace alleBex
{
    internal static class Holder1279
    {
        internal static DirectoryInfo Call(string path) => Directory.CreateDirectory(path);
    }
}

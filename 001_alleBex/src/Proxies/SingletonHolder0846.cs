/*
 * Strips the folder and the last extension from a path, so "dir/a.b.txt" gives "a.b".
 */
using System.IO;

namespace alleBex
{
    internal static class SingletonHolder0846
    {
        internal static string Invoke(string path) => Path.GetFileNameWithoutExtension(path);
    }
}

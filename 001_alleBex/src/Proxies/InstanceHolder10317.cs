/*
 * Returns the file name and extension from a path, dropping the directories.
 */
using System.IO;

namespace alleBex
{
    internal static class InstanceHolder10317
    {
        internal static string Invoke(string path) => Path.GetFileName(path);
    }
}

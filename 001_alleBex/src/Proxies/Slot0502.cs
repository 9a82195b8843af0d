/*
 * Both methods delete the file at the path, and a file that does not exist throws no exception.
 */
using System.IO;

namespace alleBex
{
    internal static class Slot0502
    {
        internal static void Get(string path) => File.Delete(path);

        internal static void Invoke(string path) => File.Delete(path);
    }
}

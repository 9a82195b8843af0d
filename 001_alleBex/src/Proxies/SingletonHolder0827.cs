/*
 * Writes text to a file, creating the file or overwriting it.
 */
using System.IO;

namespace alleBex
{
    internal static class SingletonHolder0827
    {
        internal static void Call(string path, string text) => File.WriteAllText(path, text);
    }
}

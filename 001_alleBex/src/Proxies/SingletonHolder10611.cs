/*
 * Four identical checks for whether a file exists at a path. They return false for null, empty,
 * invalid or inaccessible paths instead of throwing.
 */
using System.IO;

namespace alleBex
{
    internal static class SingletonHolder10611
    {
        internal static bool Invoke(string path) => File.Exists(path);

        internal static bool Call(string path) => File.Exists(path);

        internal static bool Get(string path) => File.Exists(path);

        internal static bool Create(string path) => File.Exists(path);
    }
}

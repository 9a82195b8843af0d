/*
 * True only for an existing directory; null, empty or invalid paths give false.
 */
using System.IO;

namespace alleBex
{
    internal static class InstanceHolder10810
    {
        internal static bool Invoke(string path) => Directory.Exists(path);

        internal static bool Call(string path) => Directory.Exists(path);
    }
}

using System.IO;

namespace alleBex
{
    internal static class InstanceHolder0299
    {
        /// <summary>
        /// Both methods do the same thing: "C:\a\b.txt" gives "C:\a"; a root path gives null.
        /// </summary>
        internal static string Invoke(string path) => Path.GetDirectoryName(path);

        internal static string Call(string path) => Path.GetDirectoryName(path);
    }
}

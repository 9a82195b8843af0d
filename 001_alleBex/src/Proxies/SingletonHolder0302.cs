/*
 * Starts a process from a file name and an argument string, and returns the resulting Process.
 */
using System.Diagnostics;

namespace alleBex
{
    internal static class SingletonHolder0302
    {
        internal static Process Create(string fileName, string arguments) => Process.Start(fileName, arguments);
    }
}

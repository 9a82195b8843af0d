/*
 * Starts a process for a file name; all three methods call Process.Start.
 */
using System.Diagnostics;

namespace alleBex
{
    internal static class Cinder3
    {
        /// <summary>
        /// Process.Start returns null when no new process is started for the file.
        /// </summary>
        internal static Process Invoke(string fileName) => Process.Start(fileName);

        internal static Process Call(string fileName) => Process.Start(fileName);

        internal static Process Start(string fileName) => Process.Start(fileName);
    }
}

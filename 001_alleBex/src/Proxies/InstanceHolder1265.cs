/*
 * Returns the current user's temporary folder path, which ends with a directory separator.
 */
using System.IO;

namespace alleBex
{
    internal static class InstanceHolder1265
    {
        internal static string Call() => Path.GetTempPath();
    }
}

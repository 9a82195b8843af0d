/*
 * Returns the characters the platform forbids in file names, from Path.GetInvalidFileNameChars.
 */
using System.IO;

namespace alleBex
{
    internal static class SingletonHolder1324
    {
        internal static char[] Get() => Path.GetInvalidFileNameChars();
    }
}

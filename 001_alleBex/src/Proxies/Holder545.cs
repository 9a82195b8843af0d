/*
 * Returns the characters that Path reports as invalid in paths.
 */
using System.IO;

namespace alleBex
{
    internal static class Holder545
    {
        internal static char[] Get() => Path.GetInvalidPathChars();
    }
}

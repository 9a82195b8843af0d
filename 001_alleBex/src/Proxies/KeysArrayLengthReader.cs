/*
 * Returns the number of entries in an array of Keys values.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class KeysArrayLengthReader
    {
        internal static int GetLength(Keys[] keys) => keys.Length;
    }
}

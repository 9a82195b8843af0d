/*
 * Returns the string value of a key-value pair whose key is a Phase6.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class KeenJuniper
    {
        internal static string Invoke(ref KeyValuePair<Phase6, string> pair) => pair.Value;
    }
}

/*
 * Tells whether the flag dictionary holds the name as a key, whatever its bool value.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfInstanceHolder010
    {
        internal static bool Invoke(Dictionary<string, bool> flags, string name) => flags.ContainsKey(name);
    }
}

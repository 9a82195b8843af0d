/*
 * Adds a named flag to the dictionary; Dictionary.Add throws if the name is null or already
 * present.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder1304
    {
        internal static void Invoke(Dictionary<string, bool> flags, string name, bool value) => flags.Add(name, value);
    }
}

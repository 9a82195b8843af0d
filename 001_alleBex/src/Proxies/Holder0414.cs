/*
 * Adds a Phase6 key with its text to a dictionary. A duplicate key throws.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0414
    {
        internal static void Call(Dictionary<Phase6, string> items, Phase6 key, string value) => items.Add(key, value);
    }
}

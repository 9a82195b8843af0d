/*
 * Sets a key to a value in a string dictionary, adding the key or overwriting it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class EventBus
    {
        internal static void Invoke(Dictionary<string, string> values, string key, string value) => values[key] = value;
    }
}

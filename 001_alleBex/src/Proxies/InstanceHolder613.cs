/*
 * Creates a new, empty string-to-bool dictionary with ordinal key comparison.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder613
    {
        internal static Dictionary<string, bool> Invoke() => new Dictionary<string, bool>();
    }
}

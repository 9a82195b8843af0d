/*
 * Creates a new, empty list of strings on every call, so nothing is shared between calls.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder694
    {
        internal static List<string> Invoke() => new List<string>();
    }
}

/*
 * Creates a new empty string set that compares case-sensitively; Call and Invoke each return a
 * fresh instance.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder1093
    {
        internal static HashSet<string> Call() => new HashSet<string>();

        internal static HashSet<string> Invoke() => new HashSet<string>();
    }
}

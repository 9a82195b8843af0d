/*
 * Creates a new, empty dictionary keyed by Phase6 with string values on every call.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder1113
    {
        internal static Dictionary<Phase6, string> Invoke() => new Dictionary<Phase6, string>();
    }
}

/*
 * Creates a new, empty dictionary that maps nullable bool keys to strings.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder562
    {
        internal static Dictionary<bool?, string> Invoke() => new Dictionary<bool?, string>();
    }
}

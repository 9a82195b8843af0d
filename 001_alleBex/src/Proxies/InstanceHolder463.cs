/*
 * Returns the integer value of a string-keyed pair, taking it by reference.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder463
    {
        internal static int Call(ref KeyValuePair<string, int> pair) => pair.Value;
    }
}

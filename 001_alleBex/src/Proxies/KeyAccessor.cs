/*
 * Returns the int key of a pair whose value is an IEnumerator.
 */
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static class KeyAccessor
    {
        internal static int Invoke(ref KeyValuePair<int, IEnumerator> entry) => entry.Key;
    }
}

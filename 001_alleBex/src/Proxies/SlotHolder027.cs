/*
 * Returns the enumerator stored as the value of an int-keyed pair read through a ref parameter.
 */
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SlotHolder027
    {
        internal static IEnumerator Invoke(ref KeyValuePair<int, IEnumerator> entry) => entry.Value;
    }
}

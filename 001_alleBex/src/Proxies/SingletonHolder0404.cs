/*
 * Reads the Phase6 key of a key-value pair passed by reference, so the pair is not copied.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0404
    {
        internal static Phase6 Invoke(ref KeyValuePair<Phase6, string> pair) => pair.Key;
    }
}

using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0509
    {
        /// <summary>
        /// The pair is passed by ref only to avoid a struct copy; this method never writes to it.
        /// </summary>
        internal static TValue Get<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }
}

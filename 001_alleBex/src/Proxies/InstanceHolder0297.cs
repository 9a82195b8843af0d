using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0297
    {
        /// <summary>
        /// Reads the value of a pair passed by reference.
        /// </summary>
        internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }
}

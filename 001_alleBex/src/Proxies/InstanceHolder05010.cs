using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder05010
    {
        /// <summary>
        /// Count drops to zero, but the dictionary keeps its allocated capacity.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }
}

/*
 * Returns the value of a generic key-value pair passed by reference.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder1053
    {
        internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }
}

/*
 * Reads a KeyValuePair's Key; passing it by ref avoids copying the struct.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder1233
    {
        internal static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }
}

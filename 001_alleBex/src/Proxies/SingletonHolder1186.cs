/*
 * Reads the current key-value pair from a dictionary enumerator passed by ref, so the struct
 * enumerator's position is shared rather than copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1186
    {
        internal static KeyValuePair<TKey, TValue> Invoke<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.Current;
    }
}

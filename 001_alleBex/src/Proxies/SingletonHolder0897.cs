/*
 * Returns a dictionary's live collection of values, typed only as an enumerable sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0897
    {
        internal static IEnumerable<TValue> Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }
}

/*
 * Returns how many key-value pairs a dictionary of any key and value types holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0544
    {
        internal static int Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Count;
    }
}

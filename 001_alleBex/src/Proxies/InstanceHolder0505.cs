using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0505
    {
        /// <summary>
        /// When the key is missing, value is set to default and false is returned.
        /// </summary>
        internal static bool Call<TKey, TValue>(IReadOnlyDictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }
}

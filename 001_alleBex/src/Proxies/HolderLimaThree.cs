/*
 * Adds a key and value to a Dictionary; the call throws ArgumentException for an existing key and
 * ArgumentNullException for a null key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderLimaThree
    {
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }
}

/*
 * Tries a dictionary lookup by key. On a miss, the ref value is set to the type's default and the
 * method returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder216
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }
}

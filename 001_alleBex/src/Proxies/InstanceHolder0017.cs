/*
 * Reads a dictionary entry by key; a missing key throws KeyNotFoundException rather than returning
 * a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0017
    {
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }
}

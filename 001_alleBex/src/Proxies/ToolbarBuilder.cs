/*
 * Removes key and its value from the dictionary; it returns false when the key was absent, and a
 * null key throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ToolbarBuilder
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.Remove(key);
    }
}

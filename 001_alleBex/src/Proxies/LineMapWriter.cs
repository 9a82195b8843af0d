/*
 * Stores a value under a key with the dictionary indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineMapWriter
    {
        /// <summary>
        /// An existing key has its value overwritten rather than raising an error, unlike
        /// Dictionary.Add.
        /// </summary>
        internal static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }
}

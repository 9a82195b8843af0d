/*
 * Empties a generic Dictionary in place, so every reference to it sees zero entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0114
    {
        internal static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }
}

/*
 * Returns a dictionary's enumerator, which becomes invalid if the dictionary is modified during
 * enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder255
    {
        internal static Dictionary<TKey, TValue>.Enumerator Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.GetEnumerator();
    }
}

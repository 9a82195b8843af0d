/*
 * Returns the dictionary's live Keys collection typed as IEnumerable, so later changes to the
 * dictionary show through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder06
    {
        internal static IEnumerable<TKey> Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Keys;
    }
}

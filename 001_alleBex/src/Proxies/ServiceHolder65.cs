/*
 * Reads dictionary[key]. It throws KeyNotFoundException when the key is absent and
 * ArgumentNullException when key is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder65
    {
        internal static TValue Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }
}

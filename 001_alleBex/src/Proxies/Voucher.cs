/*
 * Returns a dictionary's live value collection, which is not a copy and reflects later adds and
 * removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Voucher
    {
        internal static Dictionary<TKey, TValue>.ValueCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }
}

/*
 * Advances a dictionary's struct enumerator passed by ref, so the caller's own enumerator moves
 * forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder41
    {
        internal static bool Invoke<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.MoveNext();
    }
}

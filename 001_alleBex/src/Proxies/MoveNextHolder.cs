/*
 * Advances a dictionary enumerator passed by ref, so the caller's struct enumerator itself moves
 * rather than a copy.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MoveNextHolder
    {
        internal static bool Invoke(ref Dictionary<string, IEnumerable<Element>>.Enumerator enumerator) => enumerator.MoveNext();
    }
}

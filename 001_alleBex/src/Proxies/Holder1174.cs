/*
 * Reads the current key and element sequence from a dictionary enumerator, which is taken by ref
 * because it is a struct.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1174
    {
        internal static KeyValuePair<string, IEnumerable<Element>> Invoke(ref Dictionary<string, IEnumerable<Element>>.Enumerator enumerator) => enumerator.Current;
    }
}

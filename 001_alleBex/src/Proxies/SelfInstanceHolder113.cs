/*
 * Returns the element sequence from a string-keyed pair, which the caller passes by reference.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder113
    {
        internal static IEnumerable<Element> Invoke(ref KeyValuePair<string, IEnumerable<Element>> entry) => entry.Value;
    }
}

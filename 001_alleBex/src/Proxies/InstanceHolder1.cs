/*
 * Reads the key of a name-to-elements dictionary entry passed by reference.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1
    {
        internal static string Invoke(ref KeyValuePair<string, IEnumerable<Element>> entry) => entry.Key;
    }
}

/*
 * Creates a new empty two-level dictionary that maps a string to a string and then to a set of
 * element ids.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0805
    {
        internal static Dictionary<string, Dictionary<string, HashSet<ElementId>>> Call() => new Dictionary<string, Dictionary<string, HashSet<ElementId>>>();
    }
}

/*
 * Creates an empty dictionary that maps each element id to three strings and a set of element ids.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0032
    {
        internal static Dictionary<ElementId, (string, string, string, HashSet<ElementId>)> Get() => new Dictionary<ElementId, (string, string, string, HashSet<ElementId>)>();
    }
}

/*
 * Creates a new, empty two-level map: outer string keys, then element ids, each mapping to three
 * strings and a set of element ids. Every call returns a separate instance.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder706
    {
        internal static Dictionary<string, Dictionary<ElementId, (string, string, string, HashSet<ElementId>)>> Get() => new Dictionary<string, Dictionary<ElementId, (string, string, string, HashSet<ElementId>)>>();
    }
}

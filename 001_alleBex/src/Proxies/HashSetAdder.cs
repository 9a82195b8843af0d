/*
 * Both methods add an element id to a set and return false when the id was already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HashSetAdder
    {
        internal static bool Call(HashSet<ElementId> ids, ElementId id) => ids.Add(id);

        internal static bool Invoke(HashSet<ElementId> ids, ElementId id) => ids.Add(id);
    }
}

/*
 * Tests whether an ElementId is in a hash set; Call and Invoke do the same hashed lookup.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HostSetContains
    {
        internal static bool Call(HashSet<ElementId> ids, ElementId id) => ids.Contains(id);

        internal static bool Invoke(HashSet<ElementId> ids, ElementId id) => ids.Contains(id);
    }
}

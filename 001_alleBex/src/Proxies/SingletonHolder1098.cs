/*
 * Adds an element id to a set; false means the id was already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1098
    {
        internal static bool Call(HashSet<ElementId> ids, ElementId id) => ids.Add(id);
    }
}

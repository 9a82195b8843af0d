/*
 * Adds an id to a hash set; both methods return true when the id was new and false when the set
 * already held it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdSetAdder
    {
        internal static bool Call(HashSet<ElementId> set, ElementId id) => set.Add(id);

        internal static bool Invoke(HashSet<ElementId> set, ElementId id) => set.Add(id);
    }
}

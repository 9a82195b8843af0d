/*
 * Creates an empty set of Revit element ids. All three methods return a new set on each call, and
 * adding an id that is already present leaves the set unchanged.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder139
    {
        internal static HashSet<ElementId> Call() => new HashSet<ElementId>();

        internal static HashSet<ElementId> Get() => new HashSet<ElementId>();

        internal static HashSet<ElementId> Invoke() => new HashSet<ElementId>();
    }
}

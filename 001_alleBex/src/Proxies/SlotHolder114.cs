/*
 * Appends an element id to a list; duplicates are kept, as List allows.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder114
    {
        internal static void Invoke(List<ElementId> ids, ElementId id) => ids.Add(id);
    }
}

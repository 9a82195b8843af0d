using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdCollectionSlot
    {
        // Passed where the code means no id list at all; it is never assigned.
        internal static readonly ICollection<ElementId> CachedElementIds;
    }
}

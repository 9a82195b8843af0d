/*
 * Returns the dictionary's ElementId keys as a live view that follows later changes.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0032
    {
        internal static IEnumerable<ElementId> Invoke(Dictionary<ElementId, List<FabricationPart>> partsBySpool) => partsBySpool.Keys;
    }
}

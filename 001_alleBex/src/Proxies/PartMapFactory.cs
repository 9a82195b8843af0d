/*
 * Makes an empty map from element ids to lists of fabrication parts.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class PartMapFactory
    {
        internal static Dictionary<ElementId, List<FabricationPart>> Get() => new Dictionary<ElementId, List<FabricationPart>>();
    }
}

/*
 * Casts an element to a fabrication part, giving null for any other element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartCaster2
    {
        internal static FabricationPart TryCast(Element element) => element as FabricationPart;
    }
}

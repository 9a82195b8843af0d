/*
 * Casts an element to RoofBase, returning null for any other element type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RoofBaseTryCaster
    {
        internal static RoofBase TryCastToRoofBase(Element element) => element as RoofBase;
    }
}

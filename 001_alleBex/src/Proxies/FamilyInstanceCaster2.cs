/*
 * Casts an element to a family instance, giving null for any other element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyInstanceCaster2
    {
        internal static FamilyInstance AsFamilyInstance(Element element) => element as FamilyInstance;
    }
}

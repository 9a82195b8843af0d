/*
 * Casts an element to Duct, giving null for other element kinds.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace alleBex
{
    internal static class DuctCaster
    {
        internal static Duct AsDuct(Element element) => element as Duct;
    }
}

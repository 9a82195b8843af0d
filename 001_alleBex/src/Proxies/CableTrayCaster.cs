/*
 * Casts an element to a CableTray, giving null when the element is of another kind.
 */
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CableTrayCaster
    {
        internal static CableTray TryCast(Element element) => element as CableTray;
    }
}

/*
 * Casts an object to an element id, giving null when it is of another type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdCasts
    {
        internal static ElementId AsElementId(object value) => value as ElementId;
    }
}

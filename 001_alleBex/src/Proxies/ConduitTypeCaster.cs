/*
 * Casts the element to ConduitType; an element of another type throws InvalidCastException, and
 * null passes through as null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ConduitTypeCaster
    {
        internal static ConduitType Cast(Element element) => (ConduitType)element;
    }
}

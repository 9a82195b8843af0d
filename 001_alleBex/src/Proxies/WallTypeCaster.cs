/*
 * Casts an element type directly to WallType, throwing for any other type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WallTypeCaster
    {
        internal static WallType Cast(ElementType elementType) => (WallType)elementType;
    }
}

/*
 * Gets a geometry instance's geometry, transformed by the instance's placement.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryInstanceReader
    {
        internal static GeometryElement Call(GeometryInstance instance) => instance.GetInstanceGeometry();
    }
}

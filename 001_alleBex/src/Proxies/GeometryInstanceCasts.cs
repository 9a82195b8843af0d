/*
 * Casts a geometry object to GeometryInstance, returning null for any other kind.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryInstanceCasts
    {
        internal static GeometryInstance CastToGeometryInstance(GeometryObject geometryObject) => geometryObject as GeometryInstance;
    }
}

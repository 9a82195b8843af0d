/*
 * Returns the GeometryInstance held by the given ElementGeometry object.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder090
    {
        internal static GeometryInstance Invoke(ElementGeometry geometry) => geometry.GeometryInstance;
    }
}

/*
 * Builds a Revit plane through three points, which must not lie on one line.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Perpendicular
    {
        internal static Plane Invoke(XYZ point1, XYZ point2, XYZ point3) => Plane.CreateByThreePoints(point1, point2, point3);
    }
}

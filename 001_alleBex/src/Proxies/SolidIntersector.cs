/*
 * Intersects a Revit face with a curve, writes the intersections into the ref results array and
 * returns the comparison result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SolidIntersector
    {
        internal static SetComparisonResult Intersect(Face face, Curve curve, ref IntersectionResultArray results) => face.Intersect(curve, out results);
    }
}

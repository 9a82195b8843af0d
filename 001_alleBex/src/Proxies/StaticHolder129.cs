/*
 * Intersects two Revit curves; the call overwrites the results variable and returns the comparison
 * result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder129
    {
        internal static SetComparisonResult Invoke(Curve curve, Curve other, ref IntersectionResultArray results) => curve.Intersect(other, out results);
    }
}

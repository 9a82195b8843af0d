/*
 * Returns the start point of a sleeve line segment; Get and Invoke read the same StartPoint.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class StaticHolder051
    {
        internal static XYZ Get(LineSegment segment) => segment.StartPoint;

        internal static XYZ Invoke(LineSegment segment) => segment.StartPoint;
    }
}

/*
 * Returns the EndPoint of a sleeve LineSegment; Get and Invoke do the same.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class Maple2
    {
        internal static XYZ Get(LineSegment segment) => segment.EndPoint;

        internal static XYZ Invoke(LineSegment segment) => segment.EndPoint;
    }
}

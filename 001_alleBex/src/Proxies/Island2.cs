/*
 * Returns the Length of a sleeve line segment, as the segment stores it.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class Island2
    {
        internal static double Invoke(LineSegment segment) => segment.Length;
    }
}

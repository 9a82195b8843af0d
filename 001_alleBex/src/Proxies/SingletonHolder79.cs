/*
 * Sets the Depth of a sleeve line segment to the given value.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SingletonHolder79
    {
        internal static void Invoke(LineSegment segment, double value) => segment.Depth = value;
    }
}

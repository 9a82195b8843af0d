/*
 * Sets the EndPoint of a line segment to the given point.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class Holder0386
    {
        internal static void Invoke(LineSegment segment, XYZ value) => segment.EndPoint = value;
    }
}

/*
 * Overwrites the StartPoint of a LineSegment with the given XYZ value.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SelfHolder027
    {
        internal static void Invoke(LineSegment segment, XYZ value) => segment.StartPoint = value;
    }
}

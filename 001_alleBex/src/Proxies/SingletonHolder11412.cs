/*
 * Sets a line segment's Length to the given value, replacing the previous length.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SingletonHolder11412
    {
        internal static void Invoke(LineSegment segment, double value) => segment.Length = value;
    }
}

/*
 * Reads the Depth value of a line segment as a double.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class ElementMeasure
    {
        internal static double Invoke(LineSegment segment) => segment.Depth;
    }
}

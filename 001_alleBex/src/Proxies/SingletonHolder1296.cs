/*
 * Creates a bound line between two points; Revit throws if the points are closer than its short
 * curve tolerance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1296
    {
        internal static Line CreateLine(XYZ start, XYZ end) => Line.CreateBound(start, end);

        internal static Line Invoke(XYZ start, XYZ end) => Line.CreateBound(start, end);
    }
}

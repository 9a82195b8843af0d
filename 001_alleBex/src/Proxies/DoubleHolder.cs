/*
 * Returns the distance between two points; (0,0,0) to (3,4,0) gives 5.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DoubleHolder
    {
        internal static double Apply(XYZ first, XYZ second) => first.DistanceTo(second);
    }
}

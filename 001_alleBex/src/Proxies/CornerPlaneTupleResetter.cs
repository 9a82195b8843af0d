/*
 * Resets a tuple of four points, two planes and a number to its default: nulls for the points and
 * planes, and 0.0 for the number.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CornerPlaneTupleResetter
    {
        internal static void ResetCornerPlaneTuple(ref (XYZ, XYZ, XYZ, XYZ, Plane, Plane, double) frame) => frame = default;
    }
}

/*
 * Tests whether two points lie within the given tolerance of each other.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0346
    {
        internal static bool Invoke(XYZ point, XYZ other, double tolerance) => point.IsAlmostEqualTo(other, tolerance);
    }
}

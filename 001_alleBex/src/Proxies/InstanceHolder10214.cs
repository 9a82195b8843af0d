/*
 * Straight-line distance between two Revit points; for example, (0,0,0) to (3,4,0) gives 5. The
 * three methods are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder10214
    {
        internal static double Invoke(XYZ point, XYZ other) => point.DistanceTo(other);

        internal static double Call(XYZ point, XYZ other) => point.DistanceTo(other);

        internal static double Distance(XYZ point, XYZ other) => point.DistanceTo(other);
    }
}

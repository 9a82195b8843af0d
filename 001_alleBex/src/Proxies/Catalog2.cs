/*
 * Reads the Z coordinate of a point; all three methods return the same value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Catalog2
    {
        internal static double Invoke(XYZ point) => point.Z;

        internal static double Call(XYZ point) => point.Z;

        internal static double Get(XYZ point) => point.Z;
    }
}

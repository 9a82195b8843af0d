/*
 * Returns the Y coordinate of a Revit point; Invoke, Call and Get read the same value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder10414
    {
        internal static double Invoke(XYZ point) => point.Y;

        internal static double Call(XYZ point) => point.Y;

        internal static double Get(XYZ point) => point.Y;
    }
}

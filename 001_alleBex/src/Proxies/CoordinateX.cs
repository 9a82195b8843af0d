/*
 * Reads the X coordinate of a Revit point. The three methods make the same read and give the same
 * value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CoordinateX
    {
        internal static double Invoke(XYZ point) => point.X;

        internal static double Call(XYZ point) => point.X;

        internal static double Get(XYZ point) => point.X;
    }
}

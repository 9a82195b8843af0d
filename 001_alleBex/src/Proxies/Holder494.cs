/*
 * Returns the shortest distance from the point to the line as a double.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder494
    {
        internal static double Invoke(Line line, XYZ point) => line.Distance(point);
    }
}

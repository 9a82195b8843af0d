/*
 * Adds one XYZ point to the end of a list of points.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder040
    {
        internal static void Get(List<XYZ> points, XYZ point) => points.Add(point);
    }
}

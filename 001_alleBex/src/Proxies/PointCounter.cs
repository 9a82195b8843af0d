/*
 * Returns how many points the list holds.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointCounter
    {
        internal static int Get(List<XYZ> points) => points.Count;
    }
}

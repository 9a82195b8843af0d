/*
 * Returns a point from the list by index; an index outside 0 to Count-1 throws
 * ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder01
    {
        internal static XYZ Get(List<XYZ> points, int index) => points[index];
    }
}

/*
 * Returns the first member of a point pair, which is a Point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder37
    {
        internal static Point Invoke(PointPair<Point, XYZ> pair) => pair.First;
    }
}

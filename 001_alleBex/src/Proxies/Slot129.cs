/*
 * Returns the Second XYZ of a point pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot129
    {
        internal static XYZ GetSecond(PointPair<Point, XYZ> pair) => pair.Second;
    }
}

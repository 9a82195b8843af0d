/*
 * Makes unbounded Revit lines: all seven methods return Line.CreateUnbound with the same origin
 * and direction, and they differ only in name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Vectors
    {
        /// <summary>
        /// An unbound line has no end points; it runs infinitely both ways through origin along
        /// direction.
        /// </summary>
        internal static Line Apply(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);

        internal static Line Call(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);

        internal static Line Create(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);

        internal static Line CreateLine(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);

        internal static Line Get(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);

        internal static Line Invoke(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);

        internal static Line ToLine(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
    }
}

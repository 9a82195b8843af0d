/*
 * Reads the coordinates of a Revit point; the three methods are identical, and each returns the
 * point's Coord value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder583
    {
        internal static XYZ Invoke(Point point) => point.Coord;

        internal static XYZ ToXyz(Point point) => point.Coord;

        internal static XYZ Call(Point point) => point.Coord;
    }
}

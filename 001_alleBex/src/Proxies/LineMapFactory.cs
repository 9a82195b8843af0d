/*
 * Creates a new, empty dictionary that maps element ids to a tuple of a line, a double and a
 * point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineMapFactory
    {
        internal static Dictionary<ElementId, (Line, double, XYZ)> Invoke() => new Dictionary<ElementId, (Line, double, XYZ)>();
    }
}

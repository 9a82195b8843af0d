/*
 * Assigns the array of element intersections stored in a duct segment's IntersectionTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Drift
    {
        internal static void Invoke(DuctSegment segment, ElementIntersection[] intersections) => segment.IntersectionTests = intersections;
    }
}

/*
 * Makes a new, empty list of face and point pairs.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PairListFactory
    {
        internal static List<(PlanarFace, XYZ)> Create() => new List<(PlanarFace, XYZ)>();
    }
}

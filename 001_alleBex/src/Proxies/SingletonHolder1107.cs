/*
 * Counts the planar face and point pairs in a list of tuples.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1107
    {
        internal static int Invoke(List<(PlanarFace, XYZ)> list) => list.Count;
    }
}

/*
 * Removes every face and point pair from the list, leaving it empty.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ListClearer
    {
        internal static void Invoke(List<(PlanarFace, XYZ)> list) => list.Clear();
    }
}

/*
 * Copies the list of face-and-XYZ pairs into a new array.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PairArrayConverter
    {
        internal static (PlanarFace, XYZ)[] Invoke(List<(PlanarFace, XYZ)> list) => list.ToArray();
    }
}

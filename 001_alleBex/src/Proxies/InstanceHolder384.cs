/*
 * Appends a planar face paired with a point to a list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder384
    {
        internal static void Invoke(List<(PlanarFace, XYZ)> list, (PlanarFace, XYZ) item) => list.Add(item);
    }
}

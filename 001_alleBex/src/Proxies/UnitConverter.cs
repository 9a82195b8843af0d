/*
 * Returns the vertex list of the given Revit mesh as Revit reports it.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UnitConverter
    {
        internal static IList<XYZ> Get(Mesh mesh) => mesh.Vertices;
    }
}

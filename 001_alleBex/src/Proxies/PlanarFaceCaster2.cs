/*
 * Returns the geometry object as a PlanarFace, or null when it is another kind of geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlanarFaceCaster2
    {
        internal static PlanarFace TryCast(GeometryObject geometry) => geometry as PlanarFace;
    }
}

/*
 * Reads the OriginToTop distance, a double, from an insulation geometry record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryExtent
    {
        internal static double Invoke(InsulationGeometry geometry) => geometry.OriginToTop;
    }
}

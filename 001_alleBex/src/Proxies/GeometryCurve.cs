/*
 * Reads the Line held by an insulation geometry record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryCurve
    {
        internal static Line Invoke(InsulationGeometry geometry) => geometry.Line;
    }
}

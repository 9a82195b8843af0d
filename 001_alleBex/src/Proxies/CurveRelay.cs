/*
 * Gives the line stored in an InsulationGeometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveRelay
    {
        internal static Line Call(InsulationGeometry geometry) => geometry.Line;
    }
}

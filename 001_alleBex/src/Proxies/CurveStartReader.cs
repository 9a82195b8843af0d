/*
 * Reads the first endpoint, Endpoint1, of an InsulationGeometry as a Revit point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveStartReader
    {
        internal static XYZ Call(InsulationGeometry geometry) => geometry.Endpoint1;
    }
}

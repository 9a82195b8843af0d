/*
 * Reads the second endpoint, Endpoint2, of an InsulationGeometry as a Revit XYZ point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ColumnStateHolder
    {
        internal static XYZ Call(InsulationGeometry geometry) => geometry.Endpoint2;
    }
}

/*
 * Call and Invoke are identical: each returns the LineInfo insulation geometry of the given
 * insulated segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder162
    {
        internal static InsulationGeometry Call(InsulatedSegment segment) => segment.LineInfo;

        internal static InsulationGeometry Invoke(InsulatedSegment segment) => segment.LineInfo;
    }
}

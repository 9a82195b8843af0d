/*
 * Returns the Line stored in the given insulation geometry object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentLineHolder
    {
        internal static Line Invoke(InsulationGeometry geometry) => geometry.Line;
    }
}

/*
 * Assigns a route trace as the Branch of an insulated segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OmicronHolder
    {
        internal static void Invoke(InsulatedSegment segment, RouteTrace trace) => segment.Branch = trace;
    }
}

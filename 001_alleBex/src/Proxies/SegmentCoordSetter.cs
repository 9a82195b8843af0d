/*
 * Replaces a part segment's TheCoord with the given route result; SegmentCoordGetter reads it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentCoordSetter
    {
        internal static void Invoke(FabricationRouter.PartSegment segment, FabricationRouter.RouteResult coord) => segment.TheCoord = coord;
    }
}

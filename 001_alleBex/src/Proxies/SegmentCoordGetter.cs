/*
 * Returns the RouteResult stored in a part segment's TheCoord property, which SegmentCoordSetter
 * writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentCoordGetter
    {
        internal static FabricationRouter.RouteResult Call(FabricationRouter.PartSegment segment) => segment.TheCoord;
    }
}

/*
 * Appends one part segment to the given list through the list's own Add method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentListAdder
    {
        internal static void Invoke(FabricationRouter.PartSegmentList list, FabricationRouter.PartSegment segment) => list.Add(segment);
    }
}

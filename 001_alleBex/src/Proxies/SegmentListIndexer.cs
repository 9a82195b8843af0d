/*
 * Returns the part segment at the given index, using the part segment list's own indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentListIndexer
    {
        internal static FabricationRouter.PartSegment Invoke(FabricationRouter.PartSegmentList list, int index) => list[index];
    }
}

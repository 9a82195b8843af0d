/*
 * Finds the position of the first part segment the predicate accepts, using the list's own
 * FindIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentIndexFinder
    {
        internal static int Invoke(FabricationRouter.PartSegmentList list, Predicate<FabricationRouter.PartSegment> match) => list.FindIndex(match);
    }
}

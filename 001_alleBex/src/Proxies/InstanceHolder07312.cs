/*
 * Sets LengthAdjustment1 on a FabricationRouter.PathSegment to the given double, replacing the
 * segment's previous adjustment value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07312
    {
        internal static void Invoke(FabricationRouter.PathSegment segment, double lengthAdjustment1) => segment.LengthAdjustment1 = lengthAdjustment1;
    }
}

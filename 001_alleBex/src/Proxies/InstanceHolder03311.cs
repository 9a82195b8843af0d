using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder03311
    {
        /// <summary>
        /// Links the segment to the run it belongs to.
        /// </summary>
        internal static void Invoke(InsulatedSegment segment, BranchRoute route) => segment.Run = route;
    }
}

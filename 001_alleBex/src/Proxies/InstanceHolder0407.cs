using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0407
    {
        /// <summary>
        /// Overwrites the segment's placement data; this class never reads the previous value.
        /// </summary>
        internal static void Invoke(InsulatedSegment segment, Connector3 placement) => segment.PlacementData = placement;
    }
}

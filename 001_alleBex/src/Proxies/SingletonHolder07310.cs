/*
 * Returns an insulated segment's placement data, typed as a Connector3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder07310
    {
        internal static Connector3 Evaluate(InsulatedSegment segment) => segment.PlacementData;
    }
}

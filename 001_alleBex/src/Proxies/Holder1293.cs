/*
 * Returns true only when a route result exists and has a PointReference; a null result gives false
 * without being dereferenced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1293
    {
        internal static bool IsKnown(FabricationRouter.RouteResult result) => result != null && result.PointReference != null;
    }
}

/*
 * Stores a Line as the ReferenceLine of a FabricationRouter.RouteResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class KappaAnchor
    {
        /// <summary>
        /// Invoke and SetLine both make the same assignment, and a second call replaces the first
        /// line.
        /// </summary>
        internal static void Invoke(FabricationRouter.RouteResult result, Line line) => result.ReferenceLine = line;

        internal static void SetLine(FabricationRouter.RouteResult result, Line line) => result.ReferenceLine = line;
    }
}

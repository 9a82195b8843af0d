/*
 * Stores the given part id on a fabrication router route result, replacing any earlier id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0132
    {
        internal static void Invoke(FabricationRouter.RouteResult result, ElementId partId) => result.PartId = partId;
    }
}

/*
 * Returns the router's DirectionDimensionsCreated list, where each entry is an array of element
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder003
    {
        internal static List<ElementId[]> GetCreatedDimensions(FabricationRouter router) => router.DirectionDimensionsCreated;
    }
}

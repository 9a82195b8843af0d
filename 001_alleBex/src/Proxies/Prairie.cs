/*
 * Reads the router's PartIdsInProcessingDimension array; Get and GetElementIds return the same
 * array, so either can be called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Prairie
    {
        internal static ElementId[] Get(FabricationRouter router) => router.PartIdsInProcessingDimension;

        internal static ElementId[] GetElementIds(FabricationRouter router) => router.PartIdsInProcessingDimension;
    }
}

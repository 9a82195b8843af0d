/*
 * Gives the start route result of a FabricationRouter connector candidate. Both methods return the
 * same Start value, so either one can be used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorGetter
    {
        internal static FabricationRouter.RouteResult GetStart(FabricationRouter.ConnectorCandidate candidate) => candidate.Start;

        internal static FabricationRouter.RouteResult GetStartResult(FabricationRouter.ConnectorCandidate candidate) => candidate.Start;
    }
}

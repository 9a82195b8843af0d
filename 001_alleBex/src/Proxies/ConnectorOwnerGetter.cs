/*
 * Gives the end route result of a FabricationRouter connector candidate, which pairs with its
 * Start value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorOwnerGetter
    {
        internal static FabricationRouter.RouteResult GetEnd(FabricationRouter.ConnectorCandidate candidate) => candidate.End;
    }
}

/*
 * Returns the RoutingResources text ConnectorJoinNoRunMessage each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PinionSlot
    {
        internal static string Invoke() => RoutingResources.ConnectorJoinNoRunMessage;
    }
}

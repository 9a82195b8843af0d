/*
 * Returns the ConnectorJoin2CommandName string from RoutingResources, unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder44
    {
        internal static string Get() => RoutingResources.ConnectorJoin2CommandName;
    }
}

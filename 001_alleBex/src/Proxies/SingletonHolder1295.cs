/*
 * Returns the routing resources' button text for joining connectors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1295
    {
        internal static string Invoke() => RoutingResources.ConnectorJoinButtonText;
    }
}

/*
 * Returns the ConnectorJoinNoTraceMessage string held in RoutingResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder71
    {
        internal static string Invoke() => RoutingResources.ConnectorJoinNoTraceMessage;
    }
}

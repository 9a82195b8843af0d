/*
 * Returns the ConnectorJoinFailedMessage string from RoutingResources on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0364
    {
        internal static string Invoke() => RoutingResources.ConnectorJoinFailedMessage;
    }
}

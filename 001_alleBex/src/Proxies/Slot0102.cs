/*
 * Returns the ConnectorJoinCommandFailedFormat string held in RoutingResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot0102
    {
        internal static string Invoke() => RoutingResources.ConnectorJoinCommandFailedFormat;
    }
}

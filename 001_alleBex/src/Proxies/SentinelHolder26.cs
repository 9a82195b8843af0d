/*
 * Returns the transition no-connector message from RoutingResources, with no formatting applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder26
    {
        internal static string Create() => RoutingResources.TransitionNoConnectorMessage;
    }
}

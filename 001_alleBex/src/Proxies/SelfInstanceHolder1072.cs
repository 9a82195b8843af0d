/*
 * Returns the ConnectorJoinPickFirstPrompt text held in the static RoutingResources class,
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1072
    {
        internal static string Invoke() => RoutingResources.ConnectorJoinPickFirstPrompt;
    }
}

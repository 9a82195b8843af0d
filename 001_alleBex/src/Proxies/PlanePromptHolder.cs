/*
 * Returns the RoutingResources text ConnectorPairPickTargetPrompt each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlanePromptHolder
    {
        internal static string Get() => RoutingResources.ConnectorPairPickTargetPrompt;
    }
}

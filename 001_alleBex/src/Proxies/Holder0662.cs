/*
 * Returns the ConnectorSelectionPickConnectorPrompt string from RoutingResources each time it is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0662
    {
        internal static string Get() => RoutingResources.ConnectorSelectionPickConnectorPrompt;
    }
}

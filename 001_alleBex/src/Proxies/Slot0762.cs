/*
 * Returns the ConnectorSelectionPickElementsPrompt string held in RoutingResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot0762
    {
        internal static string Get() => RoutingResources.ConnectorSelectionPickElementsPrompt;
    }
}

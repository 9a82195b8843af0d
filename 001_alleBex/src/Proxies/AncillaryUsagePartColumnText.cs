/*
 * Returns the ancillary usage part column text from RoutingResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AncillaryUsagePartColumnText
    {
        internal static string Get() => RoutingResources.AncillaryUsagePartColumn;
    }
}

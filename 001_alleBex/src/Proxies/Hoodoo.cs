/*
 * Returns the RoutingResources.ConnectorPairCategory string as it is, doing no other work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Hoodoo
    {
        internal static string Get() => RoutingResources.ConnectorPairCategory;
    }
}

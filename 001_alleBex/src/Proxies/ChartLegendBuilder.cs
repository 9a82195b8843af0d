/*
 * Reads the routing preferences that a BranchRouteBuilder holds as its SpacingConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ChartLegendBuilder
    {
        /// <summary>
        /// All three methods read the same SpacingConfiguration property.
        /// </summary>
        internal static RoutingPreferences Apply(BranchRouteBuilder builder) => builder.SpacingConfiguration;

        internal static RoutingPreferences Call(BranchRouteBuilder builder) => builder.SpacingConfiguration;

        internal static RoutingPreferences Invoke(BranchRouteBuilder builder) => builder.SpacingConfiguration;
    }
}

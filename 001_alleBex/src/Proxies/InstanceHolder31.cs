/*
 * Assigns routing preferences as the spacing configuration that a branch route builder uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder31
    {
        internal static void Apply(BranchRouteBuilder builder, RoutingPreferences preferences) => builder.SpacingConfiguration = preferences;
    }
}

/*
 * Returns the RoutingResources string AncillaryUsageDisplayName exactly as stored, with no
 * formatting applied to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1211
    {
        internal static string GetAncillaryUsageDisplayName() => RoutingResources.AncillaryUsageDisplayName;
    }
}

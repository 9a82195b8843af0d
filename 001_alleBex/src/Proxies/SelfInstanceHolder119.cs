/*
 * Returns the AncillaryUsageElementIdColumn text held in the static RoutingResources class,
 * without changing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder119
    {
        internal static string GetAncillaryUsageElementIdColumn() => RoutingResources.AncillaryUsageElementIdColumn;
    }
}

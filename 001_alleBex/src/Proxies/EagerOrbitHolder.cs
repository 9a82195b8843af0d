/*
 * Returns the resource text for the ancillary usage product column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EagerOrbitHolder
    {
        internal static string GetAncillaryUsageProductColumn() => RoutingResources.AncillaryUsageProductColumn;
    }
}

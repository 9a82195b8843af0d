/*
 * Returns the routing preference manager of an MEP curve type, such as a pipe or duct type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11316
    {
        internal static RoutingPreferenceManager Call(MEPCurveType curveType) => curveType.RoutingPreferenceManager;
    }
}

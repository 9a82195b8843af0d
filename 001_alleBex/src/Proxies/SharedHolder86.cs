/*
 * Returns the ElementId of the MEP part that a routing preference rule selects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder86
    {
        internal static ElementId Invoke(RoutingPreferenceRule rule) => rule.MEPPartId;
    }
}

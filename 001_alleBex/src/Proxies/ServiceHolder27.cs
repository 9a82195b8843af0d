/*
 * Counts the routing preference rules in the given rule group type with
 * RoutingPreferenceManager.GetNumberOfRules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder27
    {
        internal static int Invoke(RoutingPreferenceManager manager, RoutingPreferenceRuleGroupType groupType) => manager.GetNumberOfRules(groupType);
    }
}

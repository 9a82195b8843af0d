/*
 * Fetches the rule at the given index within one rule group of a RoutingPreferenceManager, using
 * GetRule. The group type selects which list the index counts into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0799
    {
        internal static RoutingPreferenceRule Invoke(RoutingPreferenceManager manager, RoutingPreferenceRuleGroupType groupType, int index) => manager.GetRule(groupType, index);
    }
}

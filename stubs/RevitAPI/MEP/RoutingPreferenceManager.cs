// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum RoutingPreferenceRuleGroupType
    {
        Segments = 0,
    }

    /// <summary>The junction a pipe or duct type prefers for branches.</summary>
    public enum PreferredJunctionType
    {
        Tee = 0,
        Tap = 1,
    }

    /// <summary>The junction a cable tray or conduit type makes at branches.</summary>
    public enum JunctionType
    {
        Tee = 0,
        Tap = 1,
    }

    /// <summary>One rule of a type's routing preferences: the part (segment or fitting) it uses.</summary>
    public class RoutingPreferenceRule
    {
        public RoutingPreferenceRule(ElementId mepPartId, string description)
        {
            MEPPartId = mepPartId;
            Description = description ?? string.Empty;
        }

        public ElementId MEPPartId { get; }

        public string Description { get; }
    }

    /// <summary>A pipe or duct type's routing preferences: its rules, group by group, in priority order.</summary>
    public class RoutingPreferenceManager
    {
        private readonly Dictionary<RoutingPreferenceRuleGroupType, List<RoutingPreferenceRule>> groups = new Dictionary<RoutingPreferenceRuleGroupType, List<RoutingPreferenceRule>>();

        public PreferredJunctionType PreferredJunctionType { get; set; }

        public int GetNumberOfRules(RoutingPreferenceRuleGroupType groupType) => groups.TryGetValue(groupType, out List<RoutingPreferenceRule> rules) ? rules.Count : 0;

        public RoutingPreferenceRule GetRule(RoutingPreferenceRuleGroupType groupType, int index)
        {
            if (!groups.TryGetValue(groupType, out List<RoutingPreferenceRule> rules) || index < 0 || index >= rules.Count)
            {
                throw new Exceptions.ArgumentException("The group has no rule of this index.", nameof(index));
            }

            return rules[index];
        }

        /// <summary>Puts the rule at the index of its group (at the end when the index is past it).</summary>
        public void AddRule(RoutingPreferenceRuleGroupType groupType, RoutingPreferenceRule rule, int index)
        {
            if (!groups.TryGetValue(groupType, out List<RoutingPreferenceRule> rules))
            {
                groups[groupType] = rules = new List<RoutingPreferenceRule>();
            }

            rules.Insert(Math.Max(0, Math.Min(index, rules.Count)), rule ?? throw new ArgumentNullException(nameof(rule)));
        }
    }
}

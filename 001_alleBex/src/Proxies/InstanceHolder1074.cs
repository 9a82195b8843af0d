/*
 * Reads which rule type a parameter sync data rule has.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class InstanceHolder1074
    {
        internal static ParameterSyncDataRule.RuleTypes Invoke(ParameterSyncDataRule rule) => rule.RuleType;
    }
}

/*
 * Marks a parameter sync data rule as an application rule or not.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class ZephyrDial
    {
        internal static void Invoke(ParameterSyncDataRule rule, bool isApplicationRule) => rule.IsApplicationRule = isApplicationRule;
    }
}

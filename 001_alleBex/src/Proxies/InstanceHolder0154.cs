/*
 * Reads the CutPatternName of a ParameterSyncDataRule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class InstanceHolder0154
    {
        internal static string Invoke(ParameterSyncDataRule rule) => rule.CutPatternName;
    }
}

/*
 * Returns the MacroSource value, of type MacroSources, of the given parameter sync data rule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SelfInstanceHolder63
    {
        internal static ParameterSyncDataRule.MacroSources Invoke(ParameterSyncDataRule rule) => rule.MacroSource;
    }
}

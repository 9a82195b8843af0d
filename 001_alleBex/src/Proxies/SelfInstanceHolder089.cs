/*
 * Returns the ClearOverrides flag of the given parameter sync data rule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SelfInstanceHolder089
    {
        internal static bool Invoke(ParameterSyncDataRule rule) => rule.ClearOverrides;
    }
}

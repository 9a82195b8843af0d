/*
 * Reports whether a parameter sync data rule is marked optional.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class InstanceHolder09011
    {
        internal static bool Invoke(ParameterSyncDataRule rule) => rule.IsOptional;
    }
}

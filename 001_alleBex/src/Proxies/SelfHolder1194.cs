/*
 * Returns the Value string of a ParameterSyncDataRule instance.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SelfHolder1194
    {
        internal static string Invoke(ParameterSyncDataRule rule) => rule.Value;
    }
}

/*
 * Sets the Value string of the given parameter sync rule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SingletonHolder0422
    {
        internal static void Invoke(ParameterSyncDataRule rule, string value) => rule.Value = value;
    }
}

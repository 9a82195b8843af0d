/*
 * Returns the SourceParameterTemplate string of a parameter sync rule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class StaticHolder0342
    {
        internal static string Invoke(ParameterSyncDataRule rule) => rule.SourceParameterTemplate;
    }
}

/*
 * Reads whether a parameter sync data rule includes excluded elements.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class Davit
    {
        internal static bool Invoke(ParameterSyncDataRule rule) => rule.IncludeExcludedElements;
    }
}

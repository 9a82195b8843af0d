/*
 * Reads whether a parameter sync rule executes on all changes.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SingletonHolder08410
    {
        internal static bool Invoke(ParameterSyncDataRule rule) => rule.ExecuteOnAllChanges;
    }
}

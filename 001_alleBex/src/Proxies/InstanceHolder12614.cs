/*
 * Returns the localized display name for the macro execution entry.
 */
namespace alleBex
{
    internal static class InstanceHolder12614
    {
        internal static string Invoke() => ParameterSyncResources.MacroExecutionDisplayName;
    }
}

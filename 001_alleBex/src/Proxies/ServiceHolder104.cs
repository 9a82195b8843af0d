/*
 * Returns the MacroExecutionButtonText from ParameterSyncResources, unchanged.
 */
namespace alleBex
{
    internal static class ServiceHolder104
    {
        internal static string Invoke() => ParameterSyncResources.MacroExecutionButtonText;
    }
}

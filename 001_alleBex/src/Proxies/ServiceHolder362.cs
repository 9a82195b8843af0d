/*
 * Returns the ExecutionEnabledText string from PowerShellResources, unchanged.
 */
namespace alleBex
{
    internal static class ServiceHolder362
    {
        internal static string Get() => PowerShellResources.ExecutionEnabledText;
    }
}

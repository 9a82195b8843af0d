/*
 * Returns the PowerShellResources.ExecutionConfirmationFormat string.
 */
namespace alleBex
{
    internal static class SharedHolder16
    {
        internal static string Get() => PowerShellResources.ExecutionConfirmationFormat;
    }
}

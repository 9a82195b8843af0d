/*
 * Returns the PowerShellScriptDisplay text of the given run settings, read on each call.
 */
namespace alleBex
{
    internal static class TooltipHost
    {
        internal static string Invoke(IPowerShellRunSettings settings) => settings.PowerShellScriptDisplay;
    }
}

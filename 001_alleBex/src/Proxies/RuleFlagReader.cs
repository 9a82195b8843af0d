/*
 * Both methods return the PowerShellConnectedElements flag from the run settings and behave
 * identically.
 */
namespace alleBex
{
    internal static class RuleFlagReader
    {
        internal static bool Call(IPowerShellRunSettings settings) => settings.PowerShellConnectedElements;

        internal static bool Invoke(IPowerShellRunSettings settings) => settings.PowerShellConnectedElements;
    }
}

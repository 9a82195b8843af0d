/*
 * Returns the integer setting that holds the PowerShell execution limit.
 */
namespace alleBex
{
    internal static class InstanceHolder0918
    {
        internal static Setting<int> Call() => PowerShellIntegration.PowerShellExecutionLimit;
    }
}

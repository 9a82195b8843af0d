/*
 * Reads the ExecutionDisabledText string from PowerShellResources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0587
    {
        internal static string Get() => PowerShellResources.ExecutionDisabledText;
    }
}

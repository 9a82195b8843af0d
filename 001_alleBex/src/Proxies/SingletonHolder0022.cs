/*
 * Returns the PowerShellResources.ExecutionNoticeFormat string exactly as it is stored, without
 * formatting it.
 */
namespace alleBex
{
    internal static class SingletonHolder0022
    {
        internal static string Get() => PowerShellResources.ExecutionNoticeFormat;
    }
}

/*
 * Returns the PowerShellResources.ScriptCellText string.
 */
namespace alleBex
{
    internal static class ServiceHolder81
    {
        internal static string Get() => PowerShellResources.ScriptCellText;
    }
}

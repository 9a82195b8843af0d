/*
 * Returns the PowerShellResources text ParseErrorPrefix on each call.
 */
namespace alleBex
{
    internal static class ParseErrorPrefix
    {
        internal static string Get() => PowerShellResources.ParseErrorPrefix;
    }
}

/*
 * Returns the ParameterValueFormat format string from ExtensionResources, unchanged.
 */
namespace alleBex
{
    internal static class SentinelHolder47
    {
        internal static string Invoke() => ExtensionResources.ParameterValueFormat;
    }
}

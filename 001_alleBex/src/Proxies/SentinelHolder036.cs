/*
 * Returns the ParameterNoValueFormat format string from ExtensionResources, unchanged.
 */
namespace alleBex
{
    internal static class SentinelHolder036
    {
        internal static string Invoke() => ExtensionResources.ParameterNoValueFormat;
    }
}

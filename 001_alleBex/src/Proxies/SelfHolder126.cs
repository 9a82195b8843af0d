/*
 * Returns the ParameterValueFromFormat string held by ExtensionResources.
 */
namespace alleBex
{
    internal static class SelfHolder126
    {
        internal static string Invoke() => ExtensionResources.ParameterValueFromFormat;
    }
}

/*
 * Returns the ElementIdParameterFormat string from ExtensionResources.
 */
namespace alleBex
{
    internal static class Violet2
    {
        internal static string Invoke() => ExtensionResources.ElementIdParameterFormat;
    }
}

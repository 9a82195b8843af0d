/*
 * Returns the ExtensionResources string ElementIdParameterTypeName unchanged.
 */
namespace alleBex
{
    internal static class Holder574
    {
        internal static string Invoke() => ExtensionResources.ElementIdParameterTypeName;
    }
}

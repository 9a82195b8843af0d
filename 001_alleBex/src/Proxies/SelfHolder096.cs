/*
 * Returns the IntegerParameterTypeName string held by ExtensionResources.
 */
namespace alleBex
{
    internal static class SelfHolder096
    {
        internal static string Invoke() => ExtensionResources.IntegerParameterTypeName;
    }
}

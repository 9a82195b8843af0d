/*
 * Returns the DoubleParameterTypeName string held by ExtensionResources.
 */
namespace alleBex
{
    internal static class SelfHolder2
    {
        internal static string Invoke() => ExtensionResources.DoubleParameterTypeName;
    }
}

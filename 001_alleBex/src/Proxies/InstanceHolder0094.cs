/*
 * Returns the DiameterParameterName string from ExtensionResources.
 */
namespace alleBex
{
    internal static class InstanceHolder0094
    {
        internal static string Invoke() => ExtensionResources.DiameterParameterName;
    }
}

/*
 * Returns the DiameterParameterName string held by ExtensionResources.
 */
namespace alleBex
{
    internal static class SelfHolder1215
    {
        internal static string Invoke() => ExtensionResources.DiameterParameterName;
    }
}

/*
 * Returns the SharedParameterFileNotFoundText string from ExtensionResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0646
    {
        internal static string Create() => ExtensionResources.SharedParameterFileNotFoundText;
    }
}

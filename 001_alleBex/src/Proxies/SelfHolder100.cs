/*
 * Returns the SharedParameterFileFailedText string held by ExtensionResources.
 */
namespace alleBex
{
    internal static class SelfHolder100
    {
        internal static string Create() => ExtensionResources.SharedParameterFileFailedText;
    }
}

/*
 * Returns the CategoryDisplayName string held by ExtensionResources.
 */
namespace alleBex
{
    internal static class SelfHolder292
    {
        internal static string Call() => ExtensionResources.CategoryDisplayName;
    }
}

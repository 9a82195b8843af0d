/*
 * Returns the ExtensionResources.FamilyCategoryName string to its callers unchanged.
 */
namespace alleBex
{
    internal static class Holder1243
    {
        internal static string Call() => ExtensionResources.FamilyCategoryName;
    }
}

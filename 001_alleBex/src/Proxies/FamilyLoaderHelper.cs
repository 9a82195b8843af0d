/*
 * Returns the file dialog filter text for family files.
 */
namespace alleBex
{
    internal static class FamilyLoaderHelper
    {
        internal static string Invoke() => ExtensionResources.FamilyFilesFilterText;
    }
}

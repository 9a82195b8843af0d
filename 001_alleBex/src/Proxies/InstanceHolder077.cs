/*
 * Returns the Folder part of an AssetReference, typed as its first generic parameter.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class InstanceHolder077
    {
        internal static TFolder Call<TFolder, TName, TLibrary>(AssetReference<TFolder, TName, TLibrary> entry) => entry.Folder;
    }
}

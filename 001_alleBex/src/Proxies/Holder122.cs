/*
 * Returns the Library component of a generic asset reference, typed as TLibrary.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Holder122
    {
        internal static TLibrary Call<TFolder, TName, TLibrary>(AssetReference<TFolder, TName, TLibrary> entry) => entry.Library;
    }
}

using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class InstanceHolder0343
    {
        /// <summary>
        /// Name part of the asset reference, of generic type TName.
        /// </summary>
        internal static TName Call<TFolder, TName, TLibrary>(AssetReference<TFolder, TName, TLibrary> entry) => entry.Name;
    }
}

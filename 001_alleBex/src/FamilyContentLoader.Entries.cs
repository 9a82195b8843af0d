namespace alleBex
{
    using alleBex.Core.Revit.FamilyBrowser;

    internal static partial class FamilyContentLoader
    {
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// A library file that could not be read gives no library data and is left out.
            /// </summary>
            internal bool IsIncludedEntry(AssetReference<string, string, ContentLibraryData> entry)
            {
                return entry.Library != null;
            }
        }
    }
}

/*
 * Lazily builds the FamilyItem sequence shown by the family browser from content library files
 * found under a set of folders. Folder paths come from a helper list, an optional local folder
 * when a settings check fails, and a further folder taken from the global user settings. The paths
 * pass through delegates cached on DelegateCache; the AllowedNameFilter result is both reported in
 * an error dialog and used to gate the folders. The surviving folders flow through a LINQ chain
 * that lists files, loads libraries and drops empty ones. Each library item is then copied into a
 * FamilyItem, given a hot key, paths, an image and a favorite flag, and yielded.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using alleBex.Core.Revit;
    using alleBex.Core.Revit.FamilyBrowser;

    internal static partial class FamilyContentLoader
    {
        /// <summary>
        /// This is an iterator: no folder is read and no dialog is shown until the caller first
        /// calls MoveNext, and each item is produced only when it is requested.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<FamilyItem> LoadContentItems()
        {
            AllowedNameFilter filter = new AllowedNameFilter();
            System.Collections.Generic.List<string> folders = StaticHolder694.Invoke();
            // The local folder is added only when this check on the global settings returns false.
            if (!Holder0976.Call(DuskyCanopyHolder.Invoke()))
            {
                string localFolder;
                if (!StringExtensions.IsNullOrEmpty(StaticHolder1032.Invoke()))
                {
                    // When the configured name is present, it is combined with
                    // DocumentProvider.RootFolder; otherwise StringHolder.Text is used as the
                    // folder.
                    localFolder = SingletonHolder004.Invoke(DocumentProvider.RootFolder, StaticHolder1032.Invoke());
                }
                else
                {
                    localFolder = StringHolder.Text;
                }

                KeenAnchor.Call(folders, localFolder);
            }

            GlobalUserSettingsDataBase settings = DuskyCanopyHolder.Invoke();
            KeenAnchor.Call(folders, Slot0162.Call(settings));

            // Each cached delegate is created once, on first use, and bound to the single
            // DelegateCache.Instance, so later calls reuse it instead of allocating a new
            // delegate.
            if (DelegateCache.ExistingFilter == null)
            {
                DelegateCache.ExistingFilter = new System.Func<string, bool>(DelegateCache.Instance.IsExistingFile);
            }

            string[] candidates = folders.Where(DelegateCache.ExistingFilter).ToArray();

            if (DelegateCache.ValidNameFilter == null)
            {
                DelegateCache.ValidNameFilter = new System.Func<string, bool>(DelegateCache.Instance.IsValidName);
            }

            filter.AllowedNames = candidates.Where(DelegateCache.ValidNameFilter).ToArray();
            if (filter.AllowedNames.Any())
            {
                // The paths in the array are joined with a resource string into a single message,
                // so the user sees one dialog however many paths match.
                string message = MessageFormatter.Invoke(InstanceHolder0965.Invoke(), DocumentProvider.FolderWarning, StringExtensions2.JoinWith(filter.AllowedNames, StringResource.ReadString(1973)));
                Dialogs.ShowError(message, StringHolder.Text);
            }

            if (DelegateCache.FileListProjection == null)
            {
                DelegateCache.FileListProjection = new System.Func<string, System.Collections.Generic.IEnumerable<string>>(DelegateCache.Instance.ListFilesRecursively);
            }

            if (DelegateCache.LibraryEntryFactory == null)
            {
                DelegateCache.LibraryEntryFactory = new System.Func<string, AssetReference<string, string, ContentLibraryData>>(DelegateCache.Instance.CreateLibraryEntry);
            }

            if (DelegateCache.LibraryEntryFilter == null)
            {
                DelegateCache.LibraryEntryFilter = new System.Func<AssetReference<string, string, ContentLibraryData>, bool>(DelegateCache.Instance.IsIncludedEntry);
            }

            if (DelegateCache.LibraryContentsSelector == null)
            {
                DelegateCache.LibraryContentsSelector = new System.Func<AssetReference<string, string, ContentLibraryData>, NamedItemSet<string, string, ContentItemData[]>>(DelegateCache.Instance.CreateLibraryContents);
            }

            if (DelegateCache.NonEmptyContentsFilter == null)
            {
                DelegateCache.NonEmptyContentsFilter = new System.Func<NamedItemSet<string, string, ContentItemData[]>, bool>(DelegateCache.Instance.HasContentItems);
            }

            System.Collections.Generic.IEnumerable<NamedItemSet<string, string, ContentItemData[]>> libraries = candidates
                .Where(new System.Func<string, bool>(filter.IsAllowedName))
                .SelectMany(DelegateCache.FileListProjection)
                .Select(DelegateCache.LibraryEntryFactory)
                .Where(DelegateCache.LibraryEntryFilter)
                .Select(DelegateCache.LibraryContentsSelector)
                .Where(DelegateCache.NonEmptyContentsFilter);

            FamilyBrowserRememberedData remembered = SharedHolder912.Call(DuskyCanopyHolder.Invoke());
            // Both sets are built once before the loop, so each per-item lookup is a hash probe
            // rather than a scan of the remembered data.
            System.Collections.Generic.HashSet<string> favorites = EnumerableExtensions.ToHashSet<string>(Holder1272.Call(remembered));
            System.Collections.Generic.HashSet<HotKeyBinding> hotKeys = EnumerableExtensions.ToHashSet<HotKeyBinding>(ConduitLabeler.Call(remembered));

            System.Collections.Generic.IEnumerator<NamedItemSet<string, string, ContentItemData[]>> libraryEnumerator = StaticHolder116.Call(libraries);
            try
            {
                while (ViewFilter.Call(libraryEnumerator))
                {
                    NamedItemSet<string, string, ContentItemData[]> library = HolderEmber.Call(libraryEnumerator);
                    ContentItemData[] items = ItemArrayOf.Call(library);
                    // The start index and the step are read from ResourceData, not written as
                    // literals, and the bound is the length of the library's item array.
                    for (int index = ResourceData.ReadInt32(100348); index < (int)ContentItemDataArrayOps.GetLength(items); index = index + ResourceData.ReadInt32(100364))
                    {
                        ContentItemData data = items[index];
                        // A new matcher is created for each item, so the MatchesHotKey delegate
                        // compares bindings against this item's FileName only.
                        HotKeyMatcher matcher = new HotKeyMatcher();
                        matcher.Item = new FamilyItem();
                        ReflectionExtensions.CopyProperties<ContentItemData, FamilyItem>(data, matcher.Item);

                        if (DelegateCache.HotKeyNameSelector == null)
                        {
                            DelegateCache.HotKeyNameSelector = new System.Func<HotKeyBinding, string>(DelegateCache.Instance.GetHotKeyName);
                        }

                        // FirstOrDefault yields null when no binding matches, and that null is
                        // passed to the setter below.
                        string hotKey = hotKeys.Where(new System.Func<HotKeyBinding, bool>(matcher.MatchesHotKey)).Select(DelegateCache.HotKeyNameSelector).FirstOrDefault();
                        ServiceHolder382.Call(matcher.Item, hotKey);
                        // When this item value is empty, it is filled from the result of
                        // DefaultIfEmpty applied to two other item values.
                        if (StringExtensions.IsNullOrEmpty(StaticHolder994.Call(matcher.Item)))
                        {
                            InstanceHolder0112.Call(matcher.Item, StringExtensions.DefaultIfEmpty(Holder936.Call(matcher.Item), InstanceHolder0109.Call(matcher.Item)));
                        }

                        InstanceHolder0329.Call(matcher.Item, Holder0618.Call(library));
                        // This path and the one on the next line are built the same way from the
                        // library, the data and the item name. They differ only in the resource
                        // suffix appended to the name.
                        Holder0064.Call(matcher.Item, InstanceHolder0158.Invoke(SingletonHolder0746.Call(library), InstanceHolder1007.Call(data), Canyon3.Invoke(InstanceHolder0109.Call(data), StringResource.ReadString(4485))));
                        StaticHolder572.Call(matcher.Item, InstanceHolder0158.Invoke(SingletonHolder0746.Call(library), InstanceHolder1007.Call(data), Canyon3.Invoke(InstanceHolder0109.Call(data), StringResource.ReadString(4852))));

                        string imagePath;
                        // An item with no source value of its own gets a path built from the
                        // library, the data and its name with a suffix; otherwise its own value is
                        // combined with the library's value.
                        if (StringExtensions.IsNullOrEmpty(ItemSources.Call(matcher.Item)))
                        {
                            imagePath = InstanceHolder0158.Invoke(SingletonHolder0746.Call(library), InstanceHolder1007.Call(data), Canyon3.Invoke(InstanceHolder0109.Call(data), StringResource.ReadString(376044)));
                        }
                        else
                        {
                            imagePath = SingletonHolder004.Invoke(SingletonHolder0746.Call(library), ItemSources.Call(matcher.Item));
                        }

                        ItemTextSetter.Call(matcher.Item, imagePath);
                        try
                        {
                            if (!SingletonHolder10611.Invoke(ItemTitleReader.Call(matcher.Item)))
                            {
                                ItemTextSetter.Call(matcher.Item, SingletonHolder004.Invoke(SingletonHolder0746.Call(library), Canyon3.Invoke(Holder1164.Call(matcher.Item), StringResource.ReadString(376044))));
                            }

                            if (SingletonHolder10611.Invoke(ItemTitleReader.Call(matcher.Item)))
                            {
                                System.Drawing.Image image = HolderCZ.Invoke(ItemTitleReader.Call(matcher.Item));
                                SelfInstanceHolder121.Call(matcher.Item, image);
                            }
                        }
                        catch
                        {
                        }

                        SessionToken.Call(matcher.Item, InstanceHolder0398.Call(favorites, matcher.Item.FileName));
                        yield return matcher.Item;
                    }
                }
            }
            finally
            {
                // Because this sits in the iterator's finally, it also runs when the caller stops
                // enumerating early and disposes the sequence.
                if (libraryEnumerator != null)
                {
                    InstanceHolder0177.Call(libraryEnumerator);
                }
            }
        }

        [Serializable]
        internal sealed partial class DelegateCache
        {
            public static readonly FamilyContentLoader.DelegateCache Instance = EdgeDetector.Invoke();

            public static System.Func<string, bool> ExistingFilter;

            public static System.Func<string, bool> ValidNameFilter;

            public static System.Func<string, System.Collections.Generic.IEnumerable<string>> FileListProjection;

            public static System.Func<string, AssetReference<string, string, ContentLibraryData>> LibraryEntryFactory;

            public static System.Func<AssetReference<string, string, ContentLibraryData>, bool> LibraryEntryFilter;

            public static System.Func<AssetReference<string, string, ContentLibraryData>, NamedItemSet<string, string, ContentItemData[]>> LibraryContentsSelector;

            public static System.Func<NamedItemSet<string, string, ContentItemData[]>, bool> NonEmptyContentsFilter;

            public static System.Func<HotKeyBinding, string> HotKeyNameSelector;

            /// <summary>
            /// Returns whether the null-or-empty test, taken as 0 or 1, equals an integer read from
            /// ResourceData.
            /// </summary>
            internal bool IsExistingFile(string item)
            {
                return (StringExtensions.IsNullOrEmpty(item) ? 1 : 0) == ResourceData.ReadInt32(100296);
            }

            /// <summary>
            /// Works like IsExistingFile, but compares the helper's result on the path with a
            /// different ResourceData value.
            /// </summary>
            internal bool IsValidName(string item)
            {
                return (InstanceHolder10810.Invoke(item) ? 1 : 0) == ResourceData.ReadInt32(100300);
            }

            /// <summary>
            /// The search pattern and the SearchOption both come from resources. ToArray completes
            /// the listing before it is returned.
            /// </summary>
            internal System.Collections.Generic.IEnumerable<string> ListFilesRecursively(string item)
            {
                return FjordJetty.Invoke(item, StringResource.ReadString(376033), (System.IO.SearchOption)ResourceData.ReadInt32(100304)).ToArray<string>();
            }

            /// <summary>
            /// Wraps two values derived from the path together with library data loaded from that
            /// file; the two load flags are nonzero checks on ResourceData values.
            /// </summary>
            internal AssetReference<string, string, ContentLibraryData> CreateLibraryEntry(string path)
            {
                return new AssetReference<string, string, ContentLibraryData>(InstanceHolder0299.Invoke(path), SingletonHolder0846.Invoke(path), LibraryDataFactory.Load<ContentLibraryData>(path, ResourceData.ReadInt32(100308) != 0, ResourceData.ReadInt32(100312) != 0));
            }

            /// <summary>
            /// Turns a loaded entry into a named set whose third part is an item array derived from
            /// the entry's library data.
            /// </summary>
            internal NamedItemSet<string, string, ContentItemData[]> CreateLibraryContents(AssetReference<string, string, ContentLibraryData> entry)
            {
                return new NamedItemSet<string, string, ContentItemData[]>(InstanceHolder077.Call(entry), InstanceHolder0343.Call(entry), Journal2.Call(Holder122.Call(entry)));
            }

            /// <summary>
            /// Used as the last filter, so libraries whose item array is empty never reach the
            /// per-item loop.
            /// </summary>
            internal bool HasContentItems(NamedItemSet<string, string, ContentItemData[]> contents)
            {
                return ItemArrayOf.Call(contents).Any<ContentItemData>();
            }

            internal string GetHotKeyName(HotKeyBinding binding)
            {
                return StaticHolder412.Call(binding);
            }
        }

        /// <summary>
        /// Closure object for the folder gate; AllowedNames must be assigned before the chain that
        /// uses IsAllowedName is enumerated.
        /// </summary>
        private sealed class AllowedNameFilter
        {
            public string[] AllowedNames;

            internal bool IsAllowedName(string item)
            {
                // Membership in AllowedNames, taken as 0 or 1, is compared with a ResourceData
                // value, so the stored value decides whether listed folders pass or are rejected.
                return (System.Linq.Enumerable.Contains<string>(AllowedNames, item) ? 1 : 0) == ResourceData.ReadInt32(100316);
            }
        }

        private sealed class HotKeyMatcher
        {
            public FamilyItem Item;

            internal bool MatchesHotKey(HotKeyBinding binding)
            {
                // Matching goes only by the item's FileName against a value read from the binding,
                // so items sharing a FileName get the same hot key.
                return SingletonHolder0136.Invoke(Item.FileName, SelfHolder03.Call(binding));
            }
        }
    }
}

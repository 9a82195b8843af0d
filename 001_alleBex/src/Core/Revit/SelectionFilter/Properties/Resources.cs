namespace alleBex.Core.Revit.SelectionFilter.Properties
{
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc. The .resx it
    ///   reads is not part of this build, so every lookup finds nothing.
    /// </summary>
    internal sealed class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.Core.Revit.SelectionFilter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ConfirmDeleteSelectionFilter
        {
            get { return ResourceManager.GetString("ConfirmDeleteSelectionFilter", resourceCulture); }
        }

        internal static string ElementsSelectedFormat
        {
            get { return ResourceManager.GetString("ElementsSelectedFormat", resourceCulture); }
        }

        internal static string HotKeyReservedFormat
        {
            get { return ResourceManager.GetString("HotKeyReservedFormat", resourceCulture); }
        }

        internal static string HotkeyInUseMessage
        {
            get { return ResourceManager.GetString("HotkeyInUseMessage", resourceCulture); }
        }

        internal static string LoadSelectionFiltersFailed
        {
            get { return ResourceManager.GetString("LoadSelectionFiltersFailed", resourceCulture); }
        }

        internal static string NetworkFilterCannotBeDeleted
        {
            get { return ResourceManager.GetString("NetworkFilterCannotBeDeleted", resourceCulture); }
        }

        internal static string NetworkLocationChangedCaption
        {
            get { return ResourceManager.GetString("NetworkLocationChangedCaption", resourceCulture); }
        }

        internal static string NetworkLocationChangedMessage
        {
            get { return ResourceManager.GetString("NetworkLocationChangedMessage", resourceCulture); }
        }

        internal static string NoSelectionFilterSelected
        {
            get { return ResourceManager.GetString("NoSelectionFilterSelected", resourceCulture); }
        }

        internal static string NoSelectionFiltersSelected
        {
            get { return ResourceManager.GetString("NoSelectionFiltersSelected", resourceCulture); }
        }

        internal static string SaveSelectionFiltersFailed
        {
            get { return ResourceManager.GetString("SaveSelectionFiltersFailed", resourceCulture); }
        }

        internal static string SelectAFilter
        {
            get { return ResourceManager.GetString("SelectAFilter", resourceCulture); }
        }

        internal static string SelectionFilterFolderNotFound
        {
            get { return ResourceManager.GetString("SelectionFilterFolderNotFound", resourceCulture); }
        }

        internal static string SelectionFilterSettingsCaption
        {
            get { return ResourceManager.GetString("SelectionFilterSettingsCaption", resourceCulture); }
        }

        internal static string CustomFilterName
        {
            get { return ResourceManager.GetString("CustomFilterName", resourceCulture); }
        }
    }
}

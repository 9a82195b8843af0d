/*
 * Serves the selection filter module's user-facing text (prompts, captions, messages and format
 * strings) from the embedded resource set, by key. Each property passes its own key and the shared
 * Culture override to GetString, which asks the lazily created ResourceManager. Since everything
 * is static, setting Culture once changes every lookup that follows, in every caller. Nothing is
 * cached per property, so each read looks the text up again.
 */
namespace alleBex.Core.Revit.SelectionFilter.Properties
{
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class Resources
    {
        /// <summary>
        /// Built on the first read of ResourceManager and reused afterwards; every property depends
        /// on it through GetString.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null until Culture is set; with null, ResourceManager.GetString uses the current
        /// thread's UI culture. For example, with the UI culture French, it reads a French
        /// satellite resource if there is one, otherwise the neutral text.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must equal the embedded resource's full name, namespace plus class
                // name. If it does not, lookups fail with a missing resource error instead of
                // returning text.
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
            // Affects every property of this class from the next read on, because the value is
            // static and read on each access. Nothing is cached, so setting it back to null
            // restores the UI culture straight away.
            set { resourceCulture = value; }
        }

        internal static string ConfirmDeleteSelectionFilter
        {
            // A key that is absent from the resources yields null, not an exception, so callers
            // get null text rather than a failure.
            get { return GetString("ConfirmDeleteSelectionFilter", resourceCulture); }
        }

        internal static string ElementsSelectedFormat
        {
            get { return GetString("ElementsSelectedFormat", resourceCulture); }
        }

        internal static string HotKeyReservedFormat
        {
            get { return GetString("HotKeyReservedFormat", resourceCulture); }
        }

        internal static string HotkeyInUseMessage
        {
            get { return GetString("HotkeyInUseMessage", resourceCulture); }
        }

        internal static string LoadSelectionFiltersFailed
        {
            get { return GetString("LoadSelectionFiltersFailed", resourceCulture); }
        }

        /// <summary>
        /// Like every property here, the key string must match the resource entry exactly. Renaming
        /// the property does not rename the key.
        /// </summary>
        internal static string NetworkFilterCannotBeDeleted
        {
            get { return GetString("NetworkFilterCannotBeDeleted", resourceCulture); }
        }

        internal static string NetworkLocationChangedCaption
        {
            get { return GetString("NetworkLocationChangedCaption", resourceCulture); }
        }

        internal static string NetworkLocationChangedMessage
        {
            get { return GetString("NetworkLocationChangedMessage", resourceCulture); }
        }

        internal static string ParameterNotFoundOnElement
        {
            get { return GetString("ParameterNotFoundOnElement", resourceCulture); }
        }

        internal static string UserInputRequest
        {
            get { return GetString("UserInputRequest", resourceCulture); }
        }

        internal static string NoSelectionFilterSelected
        {
            get { return GetString("NoSelectionFilterSelected", resourceCulture); }
        }

        internal static string NoSelectionFiltersSelected
        {
            get { return GetString("NoSelectionFiltersSelected", resourceCulture); }
        }

        internal static string SaveSelectionFiltersFailed
        {
            get { return GetString("SaveSelectionFiltersFailed", resourceCulture); }
        }

        internal static string SelectAFilter
        {
            get { return GetString("SelectAFilter", resourceCulture); }
        }

        internal static string SelectionFilterFolderNotFound
        {
            get { return GetString("SelectionFilterFolderNotFound", resourceCulture); }
        }

        internal static string SelectionFilterSettingsCaption
        {
            get { return GetString("SelectionFilterSettingsCaption", resourceCulture); }
        }

        internal static string CustomFilterName
        {
            get { return GetString("CustomFilterName", resourceCulture); }
        }

        /// <summary>The prefix of an embedded filter name.</summary>
        internal static string EmbeddedFilterNamePrefix
        {
            // The designer reads this through EmbeddedNamePrefix each time it needs it, so a
            // Culture change also changes the prefix it expects.
            get { return GetString("EmbeddedFilterNamePrefix", resourceCulture); }
        }

        /// <summary>Between the prefix and the name of an embedded filter.</summary>
        internal static string EmbeddedFilterNameSeparator
        {
            // Read by the designer through EmbeddedNameSeparator, together with the prefix above.
            get { return GetString("EmbeddedFilterNameSeparator", resourceCulture); }
        }

        /// <summary>What the Copy command of the designer copies from.</summary>
        internal static string CopySourceFilterName
        {
            // ClipboardFormat.Name returns this text on each read.
            get { return GetString("CopySourceFilterName", resourceCulture); }
        }

        /// <summary>Title of the list to pick one of several imported filters.</summary>
        internal static string SelectImportedFilterTitle
        {
            get { return GetString("SelectImportedFilterTitle", resourceCulture); }
        }

        /// <summary>Caption of the list to pick one of several imported filters.</summary>
        internal static string SelectImportedFilterCaption
        {
            get { return GetString("SelectImportedFilterCaption", resourceCulture); }
        }

        /// <summary>Asks before the settings are overwritten by a copy ({0}: the command).</summary>
        internal static string ConfirmCopyFilterFormat
        {
            get { return GetString("ConfirmCopyFilterFormat", resourceCulture); }
        }

        /// <summary>Added to the name of a copied filter.</summary>
        internal static string CopiedFilterNameSuffix
        {
            get { return GetString("CopiedFilterNameSuffix", resourceCulture); }
        }

        /// <summary>Asks before scripts are allowed in the filter.</summary>
        internal static string ConfirmEnablePowerShell
        {
            get { return GetString("ConfirmEnablePowerShell", resourceCulture); }
        }

        /// <summary>Title of the script editor of the filter.</summary>
        internal static string EditPowerShellScriptTitle
        {
            get { return GetString("EditPowerShellScriptTitle", resourceCulture); }
        }

        /// <summary>
        /// The single path for every property. It passes the shared culture, which may be null,
        /// straight to the resource manager.
        /// </summary>
        private static string GetString(string name, global::System.Globalization.CultureInfo culture)
        {
            return ResourceManager.GetString(name, culture);
        }
    }
}

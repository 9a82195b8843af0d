/*
 * Serves the family browser's library texts, such as titles, prompts and progress labels, from its
 * own embedded resource set, apart from the Resources set beside it. One manager is created on
 * first use and shared by every property. Every property reads its key anew in the culture held in
 * Culture, so a culture set before a read takes effect on that read.
 */
namespace alleBex.Core.Revit.FamilyBrowser.Properties
{
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The instance has no members of its own; callers use the static properties.
        /// </summary>
        internal Strings()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built lazily from the set's full name and this class's assembly;
                // a name that does not match the embedded set makes each lookup throw
                // MissingManifestResourceException.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.Core.Revit.FamilyBrowser.Properties.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // Left null, lookups fall back to the thread's current UI culture; a culture lacking a
            // key falls back through its parents to the neutral resources.
            set { resourceCulture = value; }
        }

        internal static string ContentLibrary
        {
            // Each property's key is its own name, so renaming one means renaming its resource
            // entry too, or the lookup returns null.
            get { return ResourceManager.GetString("ContentLibrary", resourceCulture); }
        }

        internal static string CreatingDefinitionFileInfo
        {
            get { return ResourceManager.GetString("CreatingDefinitionFileInfo", resourceCulture); }
        }

        internal static string CreatingFileTitleFormat
        {
            get { return ResourceManager.GetString("CreatingFileTitleFormat", resourceCulture); }
        }

        internal static string CustomLibraryConfigurationTitle
        {
            get { return ResourceManager.GetString("CustomLibraryConfigurationTitle", resourceCulture); }
        }

        internal static string DefinitionFile
        {
            get { return ResourceManager.GetString("DefinitionFile", resourceCulture); }
        }

        internal static string DefinitionFileCreated
        {
            get { return ResourceManager.GetString("DefinitionFileCreated", resourceCulture); }
        }

        internal static string ExportingContentRowsLabel
        {
            get { return ResourceManager.GetString("ExportingContentRowsLabel", resourceCulture); }
        }

        internal static string FieldRequiredFormat
        {
            // Properties ending in Format return the raw stored text; any placeholders are filled
            // in by callers, not here.
            get { return ResourceManager.GetString("FieldRequiredFormat", resourceCulture); }
        }

        internal static string ImportCancelled
        {
            get { return ResourceManager.GetString("ImportCancelled", resourceCulture); }
        }

        internal static string ImportingLibraryContentLabel
        {
            get { return ResourceManager.GetString("ImportingLibraryContentLabel", resourceCulture); }
        }

        internal static string ImportingProgressTitleFormat
        {
            get { return ResourceManager.GetString("ImportingProgressTitleFormat", resourceCulture); }
        }

        internal static string LibraryCreatedFormat
        {
            get { return ResourceManager.GetString("LibraryCreatedFormat", resourceCulture); }
        }

        internal static string NoFilesInLibraryLocation
        {
            get { return ResourceManager.GetString("NoFilesInLibraryLocation", resourceCulture); }
        }

        internal static string ReadingColumnsLabel
        {
            get { return ResourceManager.GetString("ReadingColumnsLabel", resourceCulture); }
        }

        internal static string SelectDefinitionFileTitle
        {
            get { return ResourceManager.GetString("SelectDefinitionFileTitle", resourceCulture); }
        }

        /// <summary>
        /// Nothing is cached here, so repeated reads repeat the manager lookup.
        /// </summary>
        internal static string SelectFilePromptFormat
        {
            get { return ResourceManager.GetString("SelectFilePromptFormat", resourceCulture); }
        }

        internal static string SelectFileTitleFormat
        {
            get { return ResourceManager.GetString("SelectFileTitleFormat", resourceCulture); }
        }

        internal static string TITLE
        {
            // The key's casing must match the entry exactly, as with TITLE, since the manager's
            // lookup is case-sensitive by default.
            get { return ResourceManager.GetString("TITLE", resourceCulture); }
        }

        internal static string UseLibraryLocationPrompt
        {
            get { return ResourceManager.GetString("UseLibraryLocationPrompt", resourceCulture); }
        }

        internal static string WritingColumnHeadersInfo
        {
            get { return ResourceManager.GetString("WritingColumnHeadersInfo", resourceCulture); }
        }

        internal static string LibraryFoldersWarningFormat
        {
            // The key is read like the others; its place after WritingColumnHeadersInfo has no
            // effect on lookup.
            get { return ResourceManager.GetString("LibraryFoldersWarningFormat", resourceCulture); }
        }
    }
}

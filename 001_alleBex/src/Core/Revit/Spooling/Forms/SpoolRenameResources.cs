/*
 * Gives the spool rename feature its texts, each read by name from an embedded resource set in the
 * chosen culture. An entry that is missing reads as an empty string, so callers never get null.
 */
namespace alleBex.Core.Revit.Spooling.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of this feature, read from the add-in's resources.
    /// </summary>
    internal static class SpoolRenameResources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created lazily on the first lookup, then held for all later ones.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Spooling.Forms.SpoolRenameResources", typeof(SpoolRenameResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        /// <summary>
        /// Each property looks its entry up again on every read, so a change to Culture takes
        /// effect on the next read.
        /// </summary>
        internal static string InOrderDescription => GetString("InOrderDescription");

        internal static string CreatingPalceHoldersDialogMessage => GetString("CreatingPalceHoldersDialogMessage");

        internal static string SpoolRenamerRenamingWarnedMessagetemplate => GetString("SpoolRenamerRenamingWarnedMessagetemplate");
    }
}

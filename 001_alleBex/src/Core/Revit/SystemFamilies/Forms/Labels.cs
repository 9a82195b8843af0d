/*
 * Supplies the ribbon texts of the system family commands. Each property looks up the resource
 * entry named like itself in an embedded resource set that is created on first use, so a missing
 * entry gives an empty string.
 */
using System.Globalization;
using System.Resources;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    /// <summary>
    /// The ribbon texts of the system family commands, read by name from the embedded resources.
    /// </summary>
    internal static class Labels
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Made on the first read and kept afterwards, so every later lookup reuses the same
        /// manager.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.SystemFamilies.Forms.Labels", typeof(Labels).Assembly));

        /// <summary>
        /// While this is null, lookups follow the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Because the key comes from nameof, renaming a property also changes the resource entry
        /// it reads.
        /// </summary>
        internal static string SYSTEM_FAMILY_PLACEMENT_LABEL => GetString(nameof(SYSTEM_FAMILY_PLACEMENT_LABEL));

        internal static string SYSTEM_FAMILY_PLACEMENT_TEXT => GetString(nameof(SYSTEM_FAMILY_PLACEMENT_TEXT));

        internal static string SYSTEM_FAMILY_PLACEMENT_TOOLTIP => GetString(nameof(SYSTEM_FAMILY_PLACEMENT_TOOLTIP));

        internal static string SYSTEM_FAMILY_UPDATE_LABEL => GetString(nameof(SYSTEM_FAMILY_UPDATE_LABEL));

        internal static string SYSTEM_FAMILY_UPDATE_TEXT => GetString(nameof(SYSTEM_FAMILY_UPDATE_TEXT));

        internal static string SYSTEM_FAMILY_UPDATE_TOOLTIP => GetString(nameof(SYSTEM_FAMILY_UPDATE_TOOLTIP));

        private static string GetString(string name)
        {
            // A null result, meaning no such entry, becomes an empty string, which keeps ribbon
            // setup from receiving null.
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }
    }
}

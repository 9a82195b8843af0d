using System.Globalization;
using System.Resources;

namespace alleBex.Mechanical.Revit.Spooling.Forms
{
    /// <summary>
    /// The texts of the spooling configuration form, by key.
    /// </summary>
    internal enum StringKey
    {
        ContinuationTagFamilyPath,
        SpotSlopeFamilyPath,
        SpoolsModification,
        NewSpools,
        ErrorSelection,
    }

    /// <summary>
    /// Reads the text of a key from the add-in's resources.
    /// </summary>
    internal static class StringKeyExtensions
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Mechanical.Revit.Spooling.Forms.StringKey", typeof(StringKey).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(this StringKey key)
        {
            return ResourceManager.GetString(key.ToString(), Culture) ?? string.Empty;
        }
    }
}

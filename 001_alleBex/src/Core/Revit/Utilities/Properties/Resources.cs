using System.Globalization;
using System.Resources;

namespace alleBex.Core.Revit.Utilities.Properties
{
    /// <summary>
    /// The resource texts of the export and fabrication status utilities, read by name from the embedded resources.
    /// The resource file is not part of this build, so a text that is not there reads as empty.
    /// </summary>
    internal sealed class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Utilities.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            try
            {
                return ResourceManager.GetString(name, Culture) ?? string.Empty;
            }
            catch (MissingManifestResourceException)
            {
                return string.Empty;
            }
        }

        internal static string InvalidExportDestination => GetString(nameof(InvalidExportDestination));

        internal static string UpdateStatusTransactionName => GetString(nameof(UpdateStatusTransactionName));

        internal static string SaveFileFilterFormat => GetString(nameof(SaveFileFilterFormat));
    }
}

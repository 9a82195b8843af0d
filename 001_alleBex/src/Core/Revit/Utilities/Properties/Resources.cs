/*
 * Serves named texts from the embedded resources through one ResourceManager that is created on
 * first use; each property passes its own name to GetString, which looks it up under the culture
 * set on Culture.
 */
using System.Globalization;
using System.Resources;

namespace alleBex.Core.Revit.Utilities.Properties
{
    /// <summary>
    /// The resource texts of the export and fabrication status utilities, read by name from the embedded resources.
    /// </summary>
    internal sealed class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Utilities.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// While this is null, ResourceManager.GetString reads the current UI culture's texts.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// nameof makes the lookup key the property's name, so renaming the property changes the
        /// resource it reads.
        /// </summary>
        internal static string InvalidExportDestination => GetString(nameof(InvalidExportDestination));

        internal static string UpdateStatusTransactionName => GetString(nameof(UpdateStatusTransactionName));

        internal static string SaveFileFilterFormat => GetString(nameof(SaveFileFilterFormat));
    }
}

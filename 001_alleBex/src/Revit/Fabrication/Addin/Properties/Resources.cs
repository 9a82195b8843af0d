/*
 * Gives the properties panel command texts by resource name. Each property passes its own name to
 * GetString, which reads that entry through a ResourceManager made on first use, in Culture when
 * one is set. A missing entry gives an empty string.
 */
using System.Globalization;
using System.Resources;

namespace alleBex.Revit.Fabrication.Addin.Properties
{
    /// <summary>
    /// The texts of the properties panel commands, read by name from the embedded resources
    /// (Resources.resx).
    /// </summary>
    internal sealed class Resources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created on the first read and kept after that. The base name must be the embedded
        /// resource's full name, or lookups cannot find the resources.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Revit.Fabrication.Addin.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// While this is null, lookups use the current UI culture of the thread.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string PanelProperties1_CommandText => GetString(nameof(PanelProperties1_CommandText));

        internal static string PanelProperties1_DisplayName => GetString(nameof(PanelProperties1_DisplayName));

        internal static string ShowPropertiesPanel1Help_Url => GetString(nameof(ShowPropertiesPanel1Help_Url));

        internal static string PanelProperties_CommandText => GetString(nameof(PanelProperties_CommandText));

        internal static string PanelPropertiesConfig_DisplayName => GetString(nameof(PanelPropertiesConfig_DisplayName));

        internal static string PanelPropertiesConfigHelp_Url => GetString(nameof(PanelPropertiesConfigHelp_Url));

        internal static string Panel_Properties_Image_Path => GetString(nameof(Panel_Properties_Image_Path));

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }
    }
}

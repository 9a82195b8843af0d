using System.Globalization;
using System.Resources;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// The texts of the mechanical hanger configuration screens, read by name from the embedded
    /// resources.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Mechanical.Revit.HangerPlacement.Forms.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        /// <summary>The name of a pipe as the content a hanger strut carries.</summary>
        internal static string ParentPipeStructure => GetString(nameof(ParentPipeStructure));

        /// <summary>The name of a duct as the content a hanger strut carries.</summary>
        internal static string ParentDuctStructure => GetString(nameof(ParentDuctStructure));
    }
}

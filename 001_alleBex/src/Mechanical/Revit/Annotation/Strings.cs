using System.Globalization;
using System.Resources;

namespace alleBex.Mechanical.Revit.Annotation
{
    /// <summary>
    /// The texts of the annotation settings and tag commands, read by name from the embedded
    /// resources.
    /// </summary>
    internal static class Strings
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Mechanical.Revit.Annotation.Strings", typeof(Strings).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string AnnotationCommandDisplayName => GetString(nameof(AnnotationCommandDisplayName));

        /// <summary>
        /// Stands for "no type" in the family type lists.
        /// </summary>
        internal static string NoneTypeName => GetString(nameof(NoneTypeName));

        internal static string PanelTags => GetString(nameof(PanelTags));
    }
}

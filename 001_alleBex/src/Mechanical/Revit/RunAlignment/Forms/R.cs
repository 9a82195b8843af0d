using System.Globalization;
using System.Resources;

namespace alleBex.Mechanical.Revit.RunAlignment.Forms
{
    /// <summary>
    /// The texts of the run alignment dialogs, read by name from the add-in's resources.
    /// </summary>
    internal static class R
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Mechanical.Revit.RunAlignment.Forms.R", typeof(R).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string AlignmentSettingsAlignToTopCheckEditToolTip => GetString(nameof(AlignmentSettingsAlignToTopCheckEditToolTip));

        internal static string AlignmentSettingsAlignToBottomCheckEditToolTip => GetString(nameof(AlignmentSettingsAlignToBottomCheckEditToolTip));

        /// <summary>
        /// A format whose placeholder takes the reference plane option's caption.
        /// </summary>
        internal static string AlignmentSettingsReferencePlaneRequired => GetString(nameof(AlignmentSettingsReferencePlaneRequired));

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }
    }
}

using System.Globalization;
using System.Resources;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// The texts of the hanger configuration dialog's buttons, read by name from the embedded
    /// resources.
    /// </summary>
    internal static class FormResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Mechanical.Revit.HangerPlacement.Forms.FormResources", typeof(FormResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        /// <summary>The OK button's text while a following tab is still to be filled in.</summary>
        internal static string ButtonNextText => GetString(nameof(ButtonNextText));

        /// <summary>The OK button's text on the last tab.</summary>
        internal static string ButtonOkText => GetString(nameof(ButtonOkText));
    }
}

namespace alleBex.Tools.Lib
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The labels and tooltips of the tool buttons, read from the add-in's resources
    /// (LabelResources.resx).
    /// </summary>
    internal static class LabelResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Tools.Lib.LabelResources", typeof(LabelResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string Label_Renumbering_BH => GetString("Label_Renumbering_BH");

        /// <summary>
        /// The tooltips of the tool buttons.
        /// </summary>
        internal static class TooltipsResource
        {
            internal static string Tooltip_Renumbering_BH => GetString("Tooltip_Renumbering_BH");
        }
    }
}

namespace alleBex.Core.Revit.Reporting.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the reporting table selection dialogs. They are read from the add-in's resources (Resources.resx beside this class).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Reporting.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string NoRowSelectedMessage => GetString(nameof(NoRowSelectedMessage));
    }
}

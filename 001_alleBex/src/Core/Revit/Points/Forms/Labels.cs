namespace alleBex.Core.Revit.Points.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The labels of the point import dialog.
    /// They are read from the add-in's resources.
    /// </summary>
    internal static class Labels
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Points.Forms.Labels", typeof(Labels).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string PointFileWord => GetString(nameof(PointFileWord));
    }
}

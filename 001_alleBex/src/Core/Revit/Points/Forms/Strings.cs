/*
 * Looks up the point import's texts by name in the add-in assembly's resources, in the culture set
 * on Culture, creating the resource manager on first use.
 */
namespace alleBex.Core.Revit.Points.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the point import: the file check, the coordinate system note, the header
    /// messages and the import count.
    /// They are read from the add-in's resources.
    /// </summary>
    internal static class Strings
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created on the first read and reused by every later lookup.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Points.Forms.Strings", typeof(Strings).Assembly));

        /// <summary>
        /// Left null, the lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // Gives null when the resources hold no entry of that name.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// Each property looks up the resource named like itself through nameof, so renaming a
        /// property changes the key it reads.
        /// </summary>
        internal static string Count0PointsImported => GetString(nameof(Count0PointsImported));

        internal static string FileNotFound => GetString(nameof(FileNotFound));

        internal static string ImportPointWord => GetString(nameof(ImportPointWord));

        internal static string Option0RequiredColumns1OptionalColumns2 => GetString(nameof(Option0RequiredColumns1OptionalColumns2));

        internal static string ProjectButNotSharedCoordinates => GetString(nameof(ProjectButNotSharedCoordinates));

        internal static string ProjectCoordinates => GetString(nameof(ProjectCoordinates));

        internal static string SourceHeaderWasOnRow0 => GetString(nameof(SourceHeaderWasOnRow0));

        internal static string SourceHeaders => GetString(nameof(SourceHeaders));
    }
}

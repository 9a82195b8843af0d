using System.IO;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Where the add-in's settings files are: the defaults it ships with, and the user's own.
    /// </summary>
    internal static class AddinSettings
    {
        /// <summary>
        /// The folder of the user's own settings files.
        /// </summary>
        public static string AppSettingsFolder => ApplicationBase.UserDataFolder;

        /// <summary>
        /// The path of a settings file the add-in ships with: the file in the given folder under
        /// the base folder.
        /// </summary>
        public static string GetAddinSettingsPath(string basePath, string folder, string fileName) => Path.Combine(basePath, folder, fileName);
    }
}

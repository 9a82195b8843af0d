using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    internal static class Helpers
    {
        /// <summary>
        /// Writes the add-in's embedded resource of that name (matched on the end of its name) to a
        /// file in the temporary folder and gives the file's path; null when the add-in has no
        /// such resource or the file cannot be written.
        /// </summary>
        internal static string CreateTemporaryFile(string resourceName)
        {
            Assembly assembly = typeof(Helpers).Assembly;
            string fullName = assembly.GetManifestResourceNames()
                .FirstOrDefault(name => name.EndsWith("." + resourceName, StringComparison.OrdinalIgnoreCase) || name == resourceName);
            if (fullName == null)
            {
                return null;
            }

            try
            {
                string path = Path.Combine(Path.GetTempPath(), resourceName);
                using (Stream resource = assembly.GetManifestResourceStream(fullName))
                using (FileStream file = File.Create(path))
                {
                    resource.CopyTo(file);
                }

                return path;
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}

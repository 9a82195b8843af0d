using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// The folder text without the characters the file system's naming rules forbid in a path,
        /// so the project tokens that follow are put into a usable folder name.
        /// </summary>
        internal static string RemoveNamingConventionsIn(this string location, Document document) =>
            location == null ? null : new string(location.Where(c => !Path.GetInvalidPathChars().Contains(c)).ToArray());
    }
}

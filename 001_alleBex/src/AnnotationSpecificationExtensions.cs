using System;
using System.IO;
using System.Linq.Expressions;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Helpers of the tag definitions: their change trackers, the messages of fields left empty,
    /// and the family and image paths they store relative to the add-in's folder.
    /// </summary>
    internal static class AnnotationSpecificationExtensions
    {
        /// <summary>
        /// Stands for the add-in's folder at the start of a stored path, so the stored settings
        /// stay valid when the add-in is installed elsewhere.
        /// </summary>
        private const string AppcodePrefix = "%APPCODE%";

        private static string AppcodeFolder => Path.GetDirectoryName(typeof(AnnotationSpecificationExtensions).Assembly.Location) ?? string.Empty;

        internal static ChangeTracker CreateChangeTracker(this IStatusProvider provider, bool isNew, Func<string> validation)
        {
            return new ChangeTracker(isNew, validation);
        }

        /// <summary>
        /// The message that the field with the caption (the one the expression selects) must be
        /// filled in.
        /// </summary>
        internal static string Required<T>(this T item, string caption, Expression<Func<T, object>> field)
        {
            return caption.MakeMessageRequired();
        }

        internal static string MakeMessageRequired(this string caption)
        {
            return string.Format(Properties.Resources.RequiredFieldFormat, caption);
        }

        internal static string AppendNewLine(this string text, string line)
        {
            return text + Environment.NewLine + line;
        }

        /// <summary>
        /// A stored path with the add-in folder's placeholder turned back into an absolute path;
        /// any other path is returned as it is.
        /// </summary>
        internal static string MakeAbsolutePathFromAppcodePrefix(this string path)
        {
            if (path == null || !path.StartsWith(AppcodePrefix, StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }

            return Path.Combine(AppcodeFolder, path.Substring(AppcodePrefix.Length).TrimStart('\\', '/'));
        }

        /// <summary>
        /// A path inside the add-in's folder with that folder replaced by its placeholder; any other
        /// path is returned as it is.
        /// </summary>
        internal static string MakeAppcodePathFromAbsolutePath(this string path)
        {
            string folder = AppcodeFolder;
            if (path == null || folder.Length == 0 || !path.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }

            return AppcodePrefix + path.Substring(folder.Length);
        }

        /// <summary>
        /// The type name in a family type as the type lists show it ("Family : Type" or just
        /// "Type"), trimmed.
        /// </summary>
        internal static string ExtractFamilyTypeTokenFromDisplayString(this string display)
        {
            int separator = display.LastIndexOf(" : ", StringComparison.Ordinal);
            return (separator < 0 ? display : display.Substring(separator + 3)).Trim();
        }
    }
}

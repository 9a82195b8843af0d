using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// The separators the integration API joins names with.
    /// </summary>
    internal static class CommonDefaults
    {
        internal const string Underscore = "_";
    }

    /// <summary>
    /// Helpers of the integration API: the pieces of a ribbon button (its id and its image).
    /// </summary>
    internal static class IntegrationExtensions
    {
        /// <summary>
        /// The text without its white space; null stays null.
        /// </summary>
        internal static string RemoveWhiteSpace(this string text)
        {
            return text == null ? null : new string(text.Where(character => !char.IsWhiteSpace(character)).ToArray());
        }

        /// <summary>
        /// Joins the parts that have text with the separator; empty and null parts are left out.
        /// </summary>
        internal static string Merge(this IEnumerable<string> parts, string separator)
        {
            return string.Join(separator, parts.Where(part => !string.IsNullOrEmpty(part)));
        }

        /// <summary>
        /// The expansion option in words: its name with a space before each inner capital, for
        /// example "Expand groups".
        /// </summary>
        internal static string ExpansionOptionWord(this ExpansionOption option)
        {
            string name = option.ToString();
            return string.Concat(name.Select((character, index) => index > 0 && char.IsUpper(character) ? " " + char.ToLowerInvariant(character) : character.ToString()));
        }

        /// <summary>
        /// The icon as an image for the ribbon.
        /// </summary>
        internal static ImageSource ToImageSource(this Icon icon)
        {
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }
    }
}

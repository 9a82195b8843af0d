using System.Collections.Generic;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Builds spool and package names from a name pattern, whose parameter tokens take the values
    /// of the named elements, followed by a running number.
    /// </summary>
    internal static class SpoolNameFormatter
    {
        /// <summary>
        /// Splits a starting value into the text before its trailing digits and those digits; a
        /// value without trailing digits starts numbering at 1.
        /// </summary>
        public static bool TryParseStartingValue(string startingValue, out string prefix, out string number)
        {
            startingValue = startingValue ?? string.Empty;
            Match match = Regex.Match(startingValue, @"(\d+)$");
            if (!match.Success)
            {
                prefix = startingValue;
                number = "1";
                return false;
            }

            prefix = startingValue.Substring(0, match.Index);
            number = match.Groups[1].Value;
            return true;
        }

        /// <summary>
        /// The pattern with its parameter tokens replaced by the elements' values, then the number.
        /// </summary>
        public static string FormatName(IEnumerable<Element> elements, string prefix, string number)
        {
            return RevitExtensions2.JoinParameterValues(elements, prefix ?? string.Empty) + number;
        }
    }
}

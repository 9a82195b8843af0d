using System.Text.RegularExpressions;

namespace alleBex
{
    /// <summary>
    /// Patterns shared by the parameter helpers.
    /// </summary>
    internal static class RegexPatterns
    {
        /// <summary>
        /// Parameter names left out of the lists users pick from: names that are empty or only
        /// blanks.
        /// </summary>
        internal static readonly Regex IgnoreParameter = new Regex(@"^\s*$", RegexOptions.Compiled);
    }
}

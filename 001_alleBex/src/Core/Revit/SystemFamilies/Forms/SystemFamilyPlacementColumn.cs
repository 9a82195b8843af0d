using System.Linq;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    /// <summary>
    /// Names of the parameter columns of the placement grid: characters that Revit does not allow
    /// in names are replaced.
    /// </summary>
    internal static class SystemFamilyPlacementColumn
    {
        internal static char[] InvalidDocumentNameCharacters { get; } = { '\\', ':', '{', '}', '[', ']', '|', ';', '<', '>', '?', '`', '~' };

        /// <summary>
        /// An invalid character becomes an underscore; any other stays as it is.
        /// </summary>
        internal static char GetReplacementValue(char character) =>
            InvalidDocumentNameCharacters.Contains(character) ? '_' : character;
    }
}

using System.Linq;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolRenameData
    {
        /// <summary>
        /// Characters that Revit does not accept in element names.
        /// </summary>
        private static readonly char[] InvalidNameCharacters = { '\\', ':', '{', '}', '[', ']', '|', ';', '<', '>', '?', '`', '~' };

        /// <summary>
        /// Whether this entry renames a package rather than a spool.
        /// </summary>
        public bool IsPreFab => PreFabPackage != null;

        /// <summary>
        /// A name is bad when it is empty or holds a character Revit refuses in names; the first
        /// such character and the reason are given back.
        /// </summary>
        public static bool IsNameBad(string name, out char invalidCharacter, out string reason)
        {
            invalidCharacter = default(char);
            if (string.IsNullOrWhiteSpace(name))
            {
                reason = "The name is empty.";
                return true;
            }

            invalidCharacter = name.FirstOrDefault(InvalidNameCharacters.Contains);
            if (invalidCharacter != default(char))
            {
                reason = string.Format("The name contains the character '{0}'.", invalidCharacter);
                return true;
            }

            reason = null;
            return false;
        }
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    // Members of RevitExtensions2 that first-commit callers name and that no piece defines: the one
    // the Lorbenix dashboard calls (under the placeholder class name StringDecryptor; its other
    // calls were pointed at existing members) and the project-document check of the start.
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Whether the document holds the parameter the Lorbenix dashboard maps locations with
        /// (the one it counts mapped instances by); with sharedOnly, only as a shared parameter.
        /// </summary>
        // The plainest reading of a check its caller names only as "parameters loaded"; the flag
        // is the caller's hidden value.
        public static bool HasLorbenixParameters(this Document document, bool sharedOnly)
        {
            if (document == null)
            {
                return false;
            }
            ParameterElement parameter = FindParameterByName(document, ResourceStrings.Get(96934));
            return parameter != null && (!sharedOnly || parameter is SharedParameterElement);
        }

        /// <summary>
        /// Whether the document is a valid project document, not a family; the flag keeps the
        /// validity check's message quiet.
        /// </summary>
        public static bool IsProjectDocument(this Document doc, bool suppressMessage)
        {
            return IsValidFamily(doc, suppressMessage) && !doc.IsFamilyDocument;
        }
    }
}

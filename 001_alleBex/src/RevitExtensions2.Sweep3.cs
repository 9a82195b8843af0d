using Autodesk.Revit.DB;

namespace alleBex
{
    // The member of RevitExtensions2 that the Lorbenix dashboard calls (under the placeholder
    // class name StringDecryptor) and that no piece defines; /work/renames.md lists the other
    // StringDecryptor calls, which were pointed at existing members.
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
    }
}

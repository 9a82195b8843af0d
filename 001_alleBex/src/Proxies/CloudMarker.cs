/*
 * Returns the SaveAsDefaultFolderNotice text from UIResources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class CloudMarker
    {
        internal static string Call() => UIResources.SaveAsDefaultFolderNotice;
    }
}

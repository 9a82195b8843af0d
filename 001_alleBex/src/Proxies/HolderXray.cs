/*
 * Reads the TypeSelectionFile string of a FamilyItem and returns it.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class HolderXray
    {
        internal static string Invoke(FamilyItem item) => item.TypeSelectionFile;
    }
}

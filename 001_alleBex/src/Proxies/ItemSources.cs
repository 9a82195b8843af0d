/*
 * Returns a family item's CustomImageFile path string, unchanged from the item.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ItemSources
    {
        internal static string Call(FamilyItem item) => item.CustomImageFile;
    }
}

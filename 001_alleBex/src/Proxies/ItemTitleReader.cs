/*
 * Returns a family item's ImageFile path string, unchanged from the item.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ItemTitleReader
    {
        internal static string Call(FamilyItem item) => item.ImageFile;
    }
}

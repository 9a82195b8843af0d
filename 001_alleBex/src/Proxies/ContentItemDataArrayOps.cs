/*
 * Gives the number of items in a ContentItemData array.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ContentItemDataArrayOps
    {
        internal static int GetLength(ContentItemData[] items) => items.Length;
    }
}

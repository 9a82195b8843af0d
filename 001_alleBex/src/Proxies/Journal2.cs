/*
 * Returns the ContentItems array held by a ContentLibraryData from the family browser.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Journal2
    {
        internal static ContentItemData[] Call(ContentLibraryData library) => library.ContentItems;
    }
}

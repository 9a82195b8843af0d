/*
 * Holds a static ContentLibraryData field that nothing in this class sets, so it keeps its default
 * value.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ContentLibraryHolder
    {
        internal static readonly ContentLibraryData Library;
    }
}

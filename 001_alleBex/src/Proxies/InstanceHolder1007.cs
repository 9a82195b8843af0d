/*
 * Returns the path string stored on a content item's data.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class InstanceHolder1007
    {
        internal static string Call(ContentItemData data) => data.Path;
    }
}

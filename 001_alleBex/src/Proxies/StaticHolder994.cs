/*
 * Returns the TypeDisplay text of the given FamilyItem, read on each call.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class StaticHolder994
    {
        internal static string Call(FamilyItem item) => item.TypeDisplay;
    }
}

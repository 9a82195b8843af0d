/*
 * Reads the family item's category id, which is stored as a string.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Holder1164
    {
        internal static string Call(FamilyItem item) => item.CategoryId;
    }
}

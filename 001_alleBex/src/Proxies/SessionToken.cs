/*
 * Sets a family browser item's IsFavorite flag to the given value.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class SessionToken
    {
        internal static void Call(FamilyItem item, bool isFavorite) => item.IsFavorite = isFavorite;
    }
}

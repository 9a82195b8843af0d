/*
 * Returns the favourite item strings remembered for the family browser.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Holder1272
    {
        internal static string[] Call(FamilyBrowserRememberedData remembered) => remembered.FavoriteItems;
    }
}

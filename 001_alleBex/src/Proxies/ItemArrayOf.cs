/*
 * Returns the Items member of a named item set, whatever its item type.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ItemArrayOf
    {
        internal static TItems Call<TFolder, TName, TItems>(NamedItemSet<TFolder, TName, TItems> library) => library.Items;
    }
}

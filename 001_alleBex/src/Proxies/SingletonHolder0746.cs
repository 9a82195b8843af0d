/*
 * Returns the folder of a named item set, typed by its TFolder parameter.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class SingletonHolder0746
    {
        internal static TFolder Call<TFolder, TName, TItems>(NamedItemSet<TFolder, TName, TItems> library) => library.Folder;
    }
}

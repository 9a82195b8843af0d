/*
 * Returns the Name of a generic named item set, typed as its TName parameter.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Holder0618
    {
        internal static TName Call<TFolder, TName, TItems>(NamedItemSet<TFolder, TName, TItems> library) => library.Name;
    }
}

/*
 * Stores a type catalog path as the TypeSelectionFile of a family item.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class StaticHolder572
    {
        internal static void Call(FamilyItem item, string typeCatalogPath) => item.TypeSelectionFile = typeCatalogPath;
    }
}

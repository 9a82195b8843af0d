/*
 * Gets Revit's size table manager for the family with the given id in a document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilySizeTableLookup
    {
        internal static FamilySizeTableManager Call(Document document, ElementId familyId) => FamilySizeTableManager.GetFamilySizeTableManager(document, familyId);
    }
}

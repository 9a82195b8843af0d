/*
 * Looks up a family size table by name through the Revit FamilySizeTableManager and returns it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1112
    {
        internal static FamilySizeTable Call(FamilySizeTableManager manager, string tableName) => manager.GetSizeTable(tableName);
    }
}

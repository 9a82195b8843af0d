/*
 * Returns one cell of a family size table, picked by row and column, as its formatted value
 * string.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host037
    {
        internal static string Invoke(FamilySizeTable table, int row, int column) => table.AsValueString(row, column);
    }
}

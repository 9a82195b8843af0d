/*
 * Returns how many rows a family size table holds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1305
    {
        internal static int Invoke(FamilySizeTable table) => table.NumberOfRows;
    }
}

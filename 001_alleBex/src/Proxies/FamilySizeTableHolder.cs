using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilySizeTableHolder
    {
        // Stands where the code means no size table; it is never assigned.
        internal static readonly FamilySizeTable SizeTable;
    }
}

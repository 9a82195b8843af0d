using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilySymbolHolder
    {
        // Stands where the code means no family symbol at all; it is never assigned.
        internal static readonly FamilySymbol Symbol;
    }
}

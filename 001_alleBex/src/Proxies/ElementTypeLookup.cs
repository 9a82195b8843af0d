/*
 * Both methods return the Family that a family symbol belongs to.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTypeLookup
    {
        internal static Family Invoke(FamilySymbol symbol) => symbol.Family;

        internal static Family Call(FamilySymbol symbol) => symbol.Family;
    }
}

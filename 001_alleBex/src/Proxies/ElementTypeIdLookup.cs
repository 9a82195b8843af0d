/*
 * Both methods return the family symbol of a family instance, which is the type that the instance
 * is placed from.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTypeIdLookup
    {
        internal static FamilySymbol Invoke(FamilyInstance instance) => instance.Symbol;

        internal static FamilySymbol Call(FamilyInstance instance) => instance.Symbol;
    }
}

/*
 * Casts an element to a family symbol, giving null for any other element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilySymbolCaster2
    {
        internal static FamilySymbol CastToFamilySymbol(Element element) => element as FamilySymbol;
    }
}

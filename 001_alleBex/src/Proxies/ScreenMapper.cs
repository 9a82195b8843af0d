/*
 * Both methods return the family name of a FamilySymbol and behave identically.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScreenMapper
    {
        internal static string Call(FamilySymbol symbol) => symbol.FamilyName;

        internal static string Invoke(FamilySymbol symbol) => symbol.FamilyName;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScreenMapper
    {
        internal static string Call(FamilySymbol symbol) => symbol.FamilyName;
    }
}

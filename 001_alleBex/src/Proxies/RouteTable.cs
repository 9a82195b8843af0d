/*
 * Both methods return the given document's FamilyManager, which handles family types and
 * parameters.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RouteTable
    {
        internal static FamilyManager Call(Document document) => document.FamilyManager;

        internal static FamilyManager Invoke(Document document) => document.FamilyManager;
    }
}

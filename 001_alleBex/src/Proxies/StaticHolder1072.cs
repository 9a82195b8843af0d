/*
 * Returns the elements that a sheet info object's GetElements call reports.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1072
    {
        internal static Element[] Call(SheetInfo sheet) => sheet.GetElements();
    }
}

/*
 * Casts an element to ViewSheet with as, giving null when it is not a sheet.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewSheetCaster
    {
        internal static ViewSheet AsViewSheet(Element element) => element as ViewSheet;
    }
}

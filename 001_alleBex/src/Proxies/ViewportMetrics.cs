/*
 * Stores the given sheet in the ViewSheet property of a SheetInfo.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewportMetrics
    {
        internal static void Call(SheetInfo sheetInfo, ViewSheet sheet) => sheetInfo.ViewSheet = sheet;
    }
}

/*
 * Returns the ViewSheet held by a SheetInfo.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LagoonSlot
    {
        internal static ViewSheet Invoke(SheetInfo sheetInfo) => sheetInfo.ViewSheet;
    }
}

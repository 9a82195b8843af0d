/*
 * Writes a new SheetNumber onto a ViewSheet; as a model change, this needs an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host043
    {
        internal static void Invoke(ViewSheet sheet, string sheetNumber) => sheet.SheetNumber = sheetNumber;
    }
}

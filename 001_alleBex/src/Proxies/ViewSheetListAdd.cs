/*
 * Appends the given sheet to the end of the list of sheets.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class ViewSheetListAdd
    {
        internal static void Invoke(List<ViewSheet> sheets, ViewSheet sheet) => sheets.Add(sheet);
    }
}

/*
 * Returns the Name of the given Revit sheet, read at the moment of the call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TitleReader
    {
        internal static string Invoke(ViewSheet sheet) => sheet.Name;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0456
    {
        /// <summary>
        /// Invoke, Get and Call are identical reads of the sheet number.
        /// </summary>
        internal static string Invoke(ViewSheet sheet) => sheet.SheetNumber;

        internal static string Get(ViewSheet sheet) => sheet.SheetNumber;

        internal static string Call(ViewSheet sheet) => sheet.SheetNumber;
    }
}

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0242
    {
        /// <summary>
        /// Both methods return the spool assemblies found for the sheet.
        /// </summary>
        internal static AssemblyInstance[] Invoke(SheetInfo sheetInfo) => sheetInfo.GetSpools();

        internal static AssemblyInstance[] Call(SheetInfo sheetInfo) => sheetInfo.GetSpools();
    }
}

/*
 * Returns the spool assembly id of a create-view-sheet task.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblyIdAccessor
    {
        internal static ElementId Invoke(SpoolManagerBase.CreateViewSheetTask task) => task.SpoolAssemblyId;
    }
}

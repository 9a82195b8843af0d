/*
 * Sets the Revit assembly element id on a spool view-sheet task.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0866
    {
        internal static void Invoke(SpoolManagerBase.CreateViewSheetTask task, ElementId assemblyId) => task.SpoolAssemblyId = assemblyId;
    }
}

/*
 * Returns the spool assembly element id recorded on a spool part merge task.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SpoolAssemblyIdReader
    {
        internal static ElementId GetSpoolAssemblyId(SpoolPartMergeTask task) => task.SpoolAssemblyId;
    }
}

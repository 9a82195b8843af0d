/*
 * Sets the SpoolAssemblyId of a SpoolPartMergeTask to the given Revit element id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder05712
    {
        internal static void Invoke(SpoolPartMergeTask task, ElementId spoolAssemblyId) => task.SpoolAssemblyId = spoolAssemblyId;
    }
}

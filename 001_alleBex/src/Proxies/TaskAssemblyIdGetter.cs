/*
 * Returns the SpoolAssemblyId element id that the given merge task holds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TaskAssemblyIdGetter
    {
        internal static ElementId Invoke(SpoolPartMergeTask task) => task.SpoolAssemblyId;
    }
}

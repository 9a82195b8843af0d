/*
 * Returns the array of part ids that a spool part merge task is set to merge.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Encoder2
    {
        internal static ElementId[] Invoke(SpoolPartMergeTask task) => task.PartIdsToMerge;
    }
}

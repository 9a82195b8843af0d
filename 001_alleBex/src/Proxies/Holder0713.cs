/*
 * Gives a spool part merge task the array of part ids to merge.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0713
    {
        internal static void Invoke(SpoolPartMergeTask task, ElementId[] partIds) => task.PartIdsToMerge = partIds;
    }
}

/*
 * Reads the RemoveIds element id array of a spooling task.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RemovedIdsAccessor
    {
        internal static ElementId[] Invoke(SpoolingTask task) => task.RemoveIds;
    }
}

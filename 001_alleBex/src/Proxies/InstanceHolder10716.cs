/*
 * Assigns the array of element ids to a spooling task's AddIds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder10716
    {
        internal static void Invoke(SpoolingTask task, ElementId[] addIds) => task.AddIds = addIds;
    }
}

/*
 * Sets the RemoveIds of a spooling task to the given element ids.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Worker
    {
        internal static void Invoke(SpoolingTask task, ElementId[] removeIds) => task.RemoveIds = removeIds;
    }
}

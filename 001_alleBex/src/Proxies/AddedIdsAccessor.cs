/*
 * Returns the AddIds element ids of a spooling task.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AddedIdsAccessor
    {
        internal static ElementId[] Invoke(SpoolingTask task) => task.AddIds;
    }
}

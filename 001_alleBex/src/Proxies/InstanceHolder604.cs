/*
 * Returns how many filters a schedule definition currently holds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder604
    {
        internal static int Invoke(ScheduleDefinition definition) => definition.GetFilterCount();
    }
}

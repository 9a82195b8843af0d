/*
 * Returns the element id of a schedule sheet instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder3
    {
        internal static ElementId Call(ScheduleSheetInstance instance) => instance.Id;
    }
}

/*
 * Gets the ScheduleField with the given id from a ScheduleDefinition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderX
    {
        internal static ScheduleField Invoke(ScheduleDefinition definition, ScheduleFieldId fieldId) => definition.GetField(fieldId);
    }
}

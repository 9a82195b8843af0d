/*
 * Places a schedule on a sheet at the given origin. Revit requires an open transaction for this
 * call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1306
    {
        internal static ScheduleSheetInstance Call(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin) => ScheduleSheetInstance.Create(document, viewSheetId, scheduleId, origin);
    }
}

/*
 * Returns the name of a schedule field by calling GetName.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FieldNameReader
    {
        internal static string Call(ScheduleField field) => field.GetName();
    }
}

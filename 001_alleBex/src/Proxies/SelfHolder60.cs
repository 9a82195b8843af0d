/*
 * Shows or hides a Revit schedule field by setting its IsHidden flag.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder60
    {
        internal static void Call(ScheduleField field, bool hidden) => field.IsHidden = hidden;
    }
}

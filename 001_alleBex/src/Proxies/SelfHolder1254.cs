using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1254
    {
        // The conditions a schedule filter can test, for the condition picker.
        internal static Array Create() => Enum.GetValues(typeof(ScheduleFilterType));
    }
}

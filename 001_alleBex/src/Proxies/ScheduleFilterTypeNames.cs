/*
 * Creates a new, empty dictionary mapping ScheduleFilterType values to strings; each call returns
 * a separate instance.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class ScheduleFilterTypeNames
    {
        internal static Dictionary<ScheduleFilterType, string> Get() => new Dictionary<ScheduleFilterType, string>();
    }
}

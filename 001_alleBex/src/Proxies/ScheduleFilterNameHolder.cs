/*
 * Returns the ScheduleFilterTypeName9 string from RevitNameResources on each call.
 */
namespace alleBex
{
    internal static class ScheduleFilterNameHolder
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName9;
    }
}

/*
 * Reads the ScheduleFilterTypeName14 string from RevitNameResources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder07611
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName14;
    }
}

/*
 * Returns the ScheduleFilterTypeName12 string from RevitNameResources, unchanged, on each call.
 */
namespace alleBex
{
    internal static class SentinelHolder021
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName12;
    }
}

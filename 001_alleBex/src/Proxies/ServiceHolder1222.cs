/*
 * Returns the ScheduleFilterTypeName1 string from RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class ServiceHolder1222
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName1;
    }
}

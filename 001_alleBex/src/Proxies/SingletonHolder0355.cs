/*
 * Returns the ScheduleFilterTypeName10 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder0355
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName10;
    }
}

/*
 * Returns the ScheduleFilterTypeName3 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder04710
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName3;
    }
}

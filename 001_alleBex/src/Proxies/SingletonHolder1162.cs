/*
 * Returns the ScheduleFilterTypeName2 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1162
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName2;
    }
}

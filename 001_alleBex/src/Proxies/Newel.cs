/*
 * Returns the ScheduleFilterTypeName6 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Newel
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName6;
    }
}

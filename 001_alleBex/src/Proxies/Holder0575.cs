/*
 * Returns the ScheduleFilterTypeName15 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Holder0575
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName15;
    }
}

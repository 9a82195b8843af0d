/*
 * Returns the ScheduleFilterTypeName8 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class MuBox
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName8;
    }
}

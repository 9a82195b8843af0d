/*
 * Returns the RevitNameResources string ScheduleFilterTypeName4 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder704
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName4;
    }
}

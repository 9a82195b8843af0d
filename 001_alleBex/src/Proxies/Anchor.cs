/*
 * Returns the ScheduleFilterTypeName5 text from RevitNameResources.
 */
namespace alleBex
{
    internal static class Anchor
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName5;
    }
}

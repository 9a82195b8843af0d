/*
 * Returns the ScheduleFilterTypeName13 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SelfHolder0513
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName13;
    }
}

/*
 * Reads the ScheduleFilterTypeName7 name from the Revit name resources.
 */
namespace alleBex
{
    internal static class InstanceHolder11015
    {
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName7;
    }
}

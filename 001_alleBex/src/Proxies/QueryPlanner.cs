/*
 * Returns the resource text ScheduleNotFoundFormat on each call.
 */
namespace alleBex
{
    internal static class QueryPlanner
    {
        internal static string Invoke() => Properties.Resources.ScheduleNotFoundFormat;
    }
}

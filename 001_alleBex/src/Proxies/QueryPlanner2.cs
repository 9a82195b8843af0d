/*
 * Returns the resource text SpoolsAlreadyPackagedFormat on each call.
 */
namespace alleBex
{
    internal static class QueryPlanner2
    {
        internal static string Get() => Properties.Resources.SpoolsAlreadyPackagedFormat;
    }
}

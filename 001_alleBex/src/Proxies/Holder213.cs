/*
 * Returns the EstimatePointLoadsDisplayName text from the project's string resources.
 */
namespace alleBex
{
    internal static class Holder213
    {
        internal static string Get() => Properties.Resources.EstimatePointLoadsDisplayName;
    }
}

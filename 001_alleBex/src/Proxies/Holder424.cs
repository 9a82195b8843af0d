/*
 * Returns the ManualSleevesIntersectionOption text from the project's string resources.
 */
namespace alleBex
{
    internal static class Holder424
    {
        internal static string Get() => Properties.Resources.ManualSleevesIntersectionOption;
    }
}

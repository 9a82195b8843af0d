/*
 * Returns the ManualSleevesPlacedFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class GildedKiln
    {
        internal static string Get() => Properties.Resources.ManualSleevesPlacedFormat;
    }
}

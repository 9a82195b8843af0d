/*
 * Returns the PlacingManualSleevesTitle string from Properties.Resources.
 */
namespace alleBex
{
    internal static class ServiceHolder90
    {
        internal static string Get() => Properties.Resources.PlacingManualSleevesTitle;
    }
}

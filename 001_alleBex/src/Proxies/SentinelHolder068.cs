/*
 * Returns the prompt for picking the next run during hanger placement from resources.
 */
namespace alleBex
{
    internal static class SentinelHolder068
    {
        internal static string Get() => Properties.Resources.HangerPlacementPickNextRunPrompt;
    }
}

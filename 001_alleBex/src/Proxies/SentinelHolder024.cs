/*
 * Returns the element collection pick prompt from the project resource strings.
 */
namespace alleBex
{
    internal static class SentinelHolder024
    {
        internal static string Get() => Properties.Resources.ElementCollectionPickPrompt;
    }
}

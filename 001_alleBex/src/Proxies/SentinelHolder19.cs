/*
 * Returns the element collection display name from the project resource strings.
 */
namespace alleBex
{
    internal static class SentinelHolder19
    {
        internal static string Get() => Properties.Resources.ElementCollectionDisplayName;
    }
}

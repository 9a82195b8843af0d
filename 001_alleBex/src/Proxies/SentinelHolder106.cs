/*
 * Returns the location configuration display name from the project resource strings.
 */
namespace alleBex
{
    internal static class SentinelHolder106
    {
        internal static string Get() => Properties.Resources.LocationConfigurationDisplayName;
    }
}

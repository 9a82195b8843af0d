/*
 * Returns the localized resource string for the sleeves configuration issues heading.
 */
namespace alleBex
{
    internal static class InstanceHolder1164
    {
        internal static string Get() => Properties.Resources.SleevesConfigurationIssuesHeading;
    }
}

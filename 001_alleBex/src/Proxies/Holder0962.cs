/*
 * Returns the SleevesConfigurationDisplayName resource string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder0962
    {
        internal static string Get() => Properties.Resources.SleevesConfigurationDisplayName;
    }
}

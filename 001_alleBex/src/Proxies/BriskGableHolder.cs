/*
 * Returns the SleevesConfigurationButtonText text from the project resources.
 */
namespace alleBex
{
    internal static class BriskGableHolder
    {
        internal static string Get() => Properties.Resources.SleevesConfigurationButtonText;
    }
}

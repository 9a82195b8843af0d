/*
 * Returns the HangerConfigurationDisplayNameFormat string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder091
    {
        internal static string Invoke() => Properties.Resources.HangerConfigurationDisplayNameFormat;
    }
}

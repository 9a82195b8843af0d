/*
 * Returns the SpoolConfigurationDisplayName string from the project resources.
 */
namespace alleBex
{
    internal static class ViewportClip
    {
        internal static string Get() => Properties.Resources.SpoolConfigurationDisplayName;
    }
}

/*
 * Returns the ElementSelectionDisplayNameFormat string from the project's Properties resources.
 */
namespace alleBex
{
    internal static class InstanceHolder05613
    {
        internal static string Get() => Properties.Resources.ElementSelectionDisplayNameFormat;
    }
}

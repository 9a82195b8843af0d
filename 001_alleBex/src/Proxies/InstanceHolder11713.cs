/*
 * Returns the localized spool-view rename error format string from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder11713
    {
        internal static string Get() => Properties.Resources.SpoolViewsRenameErrorFormat;
    }
}

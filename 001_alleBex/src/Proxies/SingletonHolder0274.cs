/*
 * Returns the HelpDisplayNameFormat string resource, not yet formatted.
 */
namespace alleBex
{
    internal static class SingletonHolder0274
    {
        internal static string Invoke() => Properties.Resources.HelpDisplayNameFormat;
    }
}

/*
 * Returns the SpoolsHaveSheetsWarning string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder0263
    {
        internal static string Get() => Properties.Resources.SpoolsHaveSheetsWarning;
    }
}

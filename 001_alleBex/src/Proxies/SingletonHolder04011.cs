/*
 * Returns the LocalizedTextNote string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder04011
    {
        internal static string Get() => Properties.Resources.LocalizedTextNote;
    }
}

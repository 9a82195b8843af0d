/*
 * Returns the HeaderText of an AddinApplication profile key.
 */
namespace alleBex
{
    internal static class SingletonHolder83
    {
        internal static string Call(AddinApplication.ProfileKey key) => key.HeaderText;
    }
}

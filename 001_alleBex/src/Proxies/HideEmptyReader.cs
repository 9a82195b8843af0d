/*
 * Reads the HideEmpty flag from an AddinApplication profile key.
 */
namespace alleBex
{
    internal static class HideEmptyReader
    {
        internal static bool Call(AddinApplication.ProfileKey key) => key.HideEmpty;
    }
}

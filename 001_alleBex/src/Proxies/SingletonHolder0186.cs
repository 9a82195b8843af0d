/*
 * Returns the SpoolSheetExistsTitle string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder0186
    {
        internal static string Get() => Properties.Resources.SpoolSheetExistsTitle;
    }
}

/*
 * Returns the Properties.Resources.ServiceSettingsTitleFormat string without any formatting.
 */
namespace alleBex
{
    internal static class HolderHotel
    {
        internal static string Call() => Properties.Resources.ServiceSettingsTitleFormat;
    }
}

/*
 * Returns the SettingsCopiedFormat string from the project resources.
 */
namespace alleBex
{
    internal static class Slot1032
    {
        internal static string Call() => Properties.Resources.SettingsCopiedFormat;
    }
}

/*
 * Returns the SettingsCopiedHint string from the project's resources.
 */
namespace alleBex
{
    internal static class GiltEmberHolder
    {
        internal static string Call() => Properties.Resources.SettingsCopiedHint;
    }
}

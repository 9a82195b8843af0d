/*
 * Returns the ResetSettingsRestartNotice string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder0562
    {
        internal static string Invoke() => Properties.Resources.ResetSettingsRestartNotice;
    }
}

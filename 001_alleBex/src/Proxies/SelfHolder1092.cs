/*
 * Returns the ResetSettingsRestartTitle string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder1092
    {
        internal static string Invoke() => Properties.Resources.ResetSettingsRestartTitle;
    }
}

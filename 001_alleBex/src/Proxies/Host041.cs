/*
 * Returns the HangerSettingsButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class Host041
    {
        internal static string Get() => Properties.Resources.HangerSettingsButtonText;
    }
}

/*
 * Returns the project resource tooltip text for hanger families configuration.
 */
namespace alleBex
{
    internal static class SingletonHolder11210
    {
        internal static string Invoke() => Properties.Resources.HangerFamiliesConfigurationToolTip;
    }
}

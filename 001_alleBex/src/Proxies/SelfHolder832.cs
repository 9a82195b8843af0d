/*
 * Returns the EulaDisplayNameFormat string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfHolder832
    {
        internal static string Invoke() => Properties.Resources.EulaDisplayNameFormat;
    }
}

/*
 * Returns the HelpButtonText string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder802
    {
        internal static string Invoke() => Properties.Resources.HelpButtonText;
    }
}

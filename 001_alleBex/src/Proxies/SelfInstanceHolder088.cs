/*
 * Returns the MessageFilterDisplayName string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder088
    {
        internal static string Get() => Properties.Resources.MessageFilterDisplayName;
    }
}

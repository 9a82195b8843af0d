/*
 * Returns the MessageFilterButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class SingletonHolder23
    {
        internal static string Get() => Properties.Resources.MessageFilterButtonText;
    }
}

/*
 * Returns the NoConnectedElementsWarning string from the project resources.
 */
namespace alleBex
{
    internal static class WarningTextHolder
    {
        internal static string Get() => Properties.Resources.NoConnectedElementsWarning;
    }
}

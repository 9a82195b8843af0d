/*
 * Returns the AbandonChangesText string from the project resources.
 */
namespace alleBex
{
    internal static class Orchid3
    {
        internal static string Get() => Properties.Resources.AbandonChangesText;
    }
}

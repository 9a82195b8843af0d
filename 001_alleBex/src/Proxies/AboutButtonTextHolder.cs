/*
 * Returns the About button text from the add-in's resources, or empty when it is absent.
 */
namespace alleBex
{
    internal static class AboutButtonTextHolder
    {
        internal static string Invoke() => Properties.Resources.AboutButtonText;
    }
}

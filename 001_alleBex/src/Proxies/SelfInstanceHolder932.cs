/*
 * Returns the sleeve placement button text from the project resource strings.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder932
    {
        internal static string Get() => Properties.Resources.PlaceSleevesButtonText;
    }
}

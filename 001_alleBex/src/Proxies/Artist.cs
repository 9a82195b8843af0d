/*
 * Returns the element collection button text from the add-in's resources.
 */
namespace alleBex
{
    internal static class Artist
    {
        internal static string Get() => Properties.Resources.ElementCollectionButtonText;
    }
}

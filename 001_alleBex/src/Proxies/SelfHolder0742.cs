/*
 * Returns the PlaceSleevesDisplayName string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder0742
    {
        internal static string Get() => Properties.Resources.PlaceSleevesDisplayName;
    }
}

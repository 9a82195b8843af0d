/*
 * Returns the PickPackageElementsFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class SelfHolder0202
    {
        internal static string Get() => Properties.Resources.PickPackageElementsFormat;
    }
}

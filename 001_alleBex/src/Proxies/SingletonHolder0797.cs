/*
 * Reads the PlacementSettingsMissing string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0797
    {
        internal static string Invoke() => Properties.Resources.PlacementSettingsMissing;
    }
}

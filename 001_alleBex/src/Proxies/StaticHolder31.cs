/*
 * Returns the UserTagsSettingsDisplayName string from the project's resources, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder31
    {
        internal static string Invoke() => Properties.Resources.UserTagsSettingsDisplayName;
    }
}

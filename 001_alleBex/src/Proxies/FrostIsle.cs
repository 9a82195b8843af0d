/*
 * Returns the UserTagsSettingsButtonText string from the project's resources.
 */
namespace alleBex
{
    internal static class FrostIsle
    {
        internal static string Invoke() => Properties.Resources.UserTagsSettingsButtonText;
    }
}

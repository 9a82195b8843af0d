namespace alleBex
{
    /// <summary>
    /// Names of the icons the add-in embeds for its commands. The names and images are hidden
    /// data, not part of this build, so opening one finds nothing.
    /// </summary>
    internal static class ManifestResourceNames
    {
        internal static string LicenseCommandIcon => Properties.Resources.GetString(nameof(LicenseCommandIcon));

        internal static string NotificationsCommandIcon => Properties.Resources.GetString(nameof(NotificationsCommandIcon));
    }
}

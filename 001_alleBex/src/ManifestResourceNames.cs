namespace alleBex
{
    /// <summary>
    /// Names of the icons the add-in embeds for its commands.
    /// </summary>
    internal static class ManifestResourceNames
    {
        internal static string LicenseCommandIcon => Properties.Resources.GetString(nameof(LicenseCommandIcon));

        internal static string NotificationsCommandIcon => Properties.Resources.GetString(nameof(NotificationsCommandIcon));
    }
}

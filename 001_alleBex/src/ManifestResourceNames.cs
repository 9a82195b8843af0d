namespace alleBex
{
    /// <summary>
    /// Names of the icons the add-in embeds for its commands. The images are not part of this
    /// build, so opening one finds nothing.
    /// </summary>
    internal static class ManifestResourceNames
    {
        internal const string LicenseCommandIcon = "alleBex.Resources.License.ico";

        internal const string NotificationsCommandIcon = "alleBex.Resources.Notifications.ico";
    }
}

/*
 * Exposes the add-in's localized texts as static properties. Each property reads the resource of
 * its own name through one shared ResourceManager, which is built on first use, in the culture
 * held by Culture. GetString is the only lookup path, and every property hands it its own nameof.
 * Renaming a property therefore changes the resource key it reads, and the resx entry must be
 * renamed to match. A key that is missing yields an empty string rather than null, so callers can
 * format or show the result without a null check.
 */
using System.Globalization;
using System.Resources;

namespace alleBex.Properties
{
    /// <summary>
    /// The add-in's own resource texts, read by name from the embedded resources (Resources.resx);
    /// a text that is not there reads as empty. Partial, so
    /// that each area of the add-in can declare the texts it reads in a piece of its own.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read, then reused for every lookup.
        /// </summary>
        private static System.Resources.ResourceManager resourceManager;

        /// <summary>
        /// The base name must match the embedded resource's manifest name. If no resource set is
        /// found for it, ResourceManager's lookups throw MissingManifestResourceException instead
        /// of returning null.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager => resourceManager ?? (resourceManager = new System.Resources.ResourceManager("alleBex.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// When left null, ResourceManager looks texts up in the current thread's UI culture and
        /// falls back through parent cultures to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Returns the text for the given key in Culture. For example, GetString("LicenseLabel")
        /// gives that entry's text, or "" when no culture in the fallback chain has the key.
        /// </summary>
        internal static string GetString(string name)
        {
            // The ?? turns a missing entry's null into an empty string, which is what every
            // property below relies on.
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        /// <summary>
        /// Each property from here on reads the entry named exactly like the property. Nothing is
        /// cached here, so a change to Culture takes effect on the next read.
        /// </summary>
        internal static string InvalidEntitlement => GetString(nameof(InvalidEntitlement));

        internal static string LicenseCheckFailed => GetString(nameof(LicenseCheckFailed));

        internal static string LicenseNoExpiry => GetString(nameof(LicenseNoExpiry));

        internal static string LicenseServerTimeout => GetString(nameof(LicenseServerTimeout));

        internal static string LicenseValidUntil => GetString(nameof(LicenseValidUntil));

        internal static string OfflineLicenseExpired => GetString(nameof(OfflineLicenseExpired));

        internal static string OfflineLicenseLoadFailed => GetString(nameof(OfflineLicenseLoadFailed));

        internal static string OfflineLicenseTooLong => GetString(nameof(OfflineLicenseTooLong));

        internal static string PendingNotificationsToolTip => GetString(nameof(PendingNotificationsToolTip));

        internal static string ProductNotAuthorized => GetString(nameof(ProductNotAuthorized));

        internal static string ProductNotLicensed => GetString(nameof(ProductNotLicensed));
        internal static string LicensedButtonText => GetString(nameof(LicensedButtonText));

        internal static string LicenseButtonText => GetString(nameof(LicenseButtonText));

        internal static string LicenseLabel => GetString(nameof(LicenseLabel));

        internal static string LoginErrorFormat => GetString(nameof(LoginErrorFormat));

        internal static string OfflineLicenseText => GetString(nameof(OfflineLicenseText));

        internal static string ReloadLicenseQuestionFormat => GetString(nameof(ReloadLicenseQuestionFormat));

        internal static string ServiceSettingsTitleFormat => GetString(nameof(ServiceSettingsTitleFormat));

        internal static string SettingsCopiedFormat => GetString(nameof(SettingsCopiedFormat));

        internal static string SettingsCopiedHint => GetString(nameof(SettingsCopiedHint));

        internal static string SignInButtonText => GetString(nameof(SignInButtonText));

        internal static string EulaButtonText => GetString(nameof(EulaButtonText));

        internal static string EulaDisplayNameFormat => GetString(nameof(EulaDisplayNameFormat));

        internal static string HelpButtonText => GetString(nameof(HelpButtonText));

        internal static string HelpDisplayNameFormat => GetString(nameof(HelpDisplayNameFormat));

        internal static string IdeasButtonText => GetString(nameof(IdeasButtonText));

        internal static string IdeasDisplayName => GetString(nameof(IdeasDisplayName));

        internal static string SupportButtonText => GetString(nameof(SupportButtonText));

        internal static string SupportDisplayName => GetString(nameof(SupportDisplayName));

        internal static string MessageFilterButtonText => GetString(nameof(MessageFilterButtonText));

        internal static string MessageFilterDisplayName => GetString(nameof(MessageFilterDisplayName));

        internal static string PostCommandButtonText => GetString(nameof(PostCommandButtonText));

        internal static string PostCommandDisplayName => GetString(nameof(PostCommandDisplayName));

        internal static string AbandonChangesText => GetString(nameof(AbandonChangesText));

        internal static string AbandonChangesCaption => GetString(nameof(AbandonChangesCaption));

        internal static string ConfirmCaption => GetString(nameof(ConfirmCaption));

        internal static string LocalizedTextNote => GetString(nameof(LocalizedTextNote));

        internal static string ErrorCaption => GetString(nameof(ErrorCaption));

        internal static string NoticeCaption => GetString(nameof(NoticeCaption));

        internal static string WarningCaption => GetString(nameof(WarningCaption));

        internal static string AboutButtonText => GetString(nameof(AboutButtonText));

        internal static string AboutDisplayName => GetString(nameof(AboutDisplayName));

        internal static string SystemInfoHeader => GetString(nameof(SystemInfoHeader));

        internal static string SystemInfoCopied => GetString(nameof(SystemInfoCopied));

        internal static string NoneEntry => GetString(nameof(NoneEntry));

        internal static string SelectConnectedButtonText => GetString(nameof(SelectConnectedButtonText));

        internal static string SelectConnectedDisplayName => GetString(nameof(SelectConnectedDisplayName));

        internal static string ConnectorCommandName => GetString(nameof(ConnectorCommandName));

        internal static string SelectConnectedPrompt => GetString(nameof(SelectConnectedPrompt));

        internal static string RepeatCommandQuestion => GetString(nameof(RepeatCommandQuestion));
    }
}

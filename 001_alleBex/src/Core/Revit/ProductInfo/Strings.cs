/*
 * Reads the product information texts from the embedded resource set named for this class, one
 * property per entry. Each property hands its own name to GetString, so the property name is the
 * key. A key missing from the set yields an empty string rather than null, and that is what
 * callers such as NotificationMessages, ErrorMessages, DataProfiles and the dashboard and
 * notification descriptions then receive.
 */
using System.Globalization;
using System.Resources;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// The texts of the product information area (licence, notifications, EULA, sync dashboard),
    /// read by name from the embedded resources.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Filled lazily by the ResourceManager property on its first read and reused afterwards.
        /// </summary>
        private static System.Resources.ResourceManager resourceManager;

        internal static System.Resources.ResourceManager ResourceManager => resourceManager ?? (resourceManager = new System.Resources.ResourceManager("alleBex.Core.Revit.ProductInfo.Strings", typeof(Strings).Assembly));

        /// <summary>
        /// Null means ResourceManager uses the thread's current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            // The empty-string fallback keeps these properties from being null when a key is
            // missing, for example when the resource set has no DashboardTitle entry.
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string Exception_feature_not_accessible_without_license_WithComponentName => GetString(nameof(Exception_feature_not_accessible_without_license_WithComponentName));

        internal static string GenericTrailer_EULA_AcceptedYesButton => GetString(nameof(GenericTrailer_EULA_AcceptedYesButton));

        internal static string GenericTrailer_EULA_DisplayFormCancelButton => GetString(nameof(GenericTrailer_EULA_DisplayFormCancelButton));

        internal static string GenericTrailer_EULA_TermsDeclaration => GetString(nameof(GenericTrailer_EULA_TermsDeclaration));

        internal static string LastSynchronized => GetString(nameof(LastSynchronized));

        internal static string LicenseButtonText => GetString(nameof(LicenseButtonText));

        internal static string LicenseHelpUrl => GetString(nameof(LicenseHelpUrl));

        /// <summary>
        /// The Format suffix is part of the key; the text is returned as stored, with no formatting
        /// applied here.
        /// </summary>
        internal static string MaterialsDataOutdatedFormat => GetString(nameof(MaterialsDataOutdatedFormat));

        internal static string ModelMismatch => GetString(nameof(ModelMismatch));

        internal static string NeverSynchronized => GetString(nameof(NeverSynchronized));

        internal static string NoProfilesSelected => GetString(nameof(NoProfilesSelected));

        internal static string NoProjectNumber => GetString(nameof(NoProjectNumber));

        internal static string NotAvailable => GetString(nameof(NotAvailable));

        internal static string NothingSelected => GetString(nameof(NothingSelected));

        internal static string NotificationsButtonText => GetString(nameof(NotificationsButtonText));

        /// <summary>
        /// Read by NotificationSettingsInfo as its Title. NotificationsHelpUrl is the HelpLink that
        /// both notification command descriptions share.
        /// </summary>
        internal static string NotificationsDisplayName => GetString(nameof(NotificationsDisplayName));

        internal static string NotificationsHelpUrl => GetString(nameof(NotificationsHelpUrl));

        internal static string ParametersNotLoaded => GetString(nameof(ParametersNotLoaded));

        internal static string ProjectNotFound => GetString(nameof(ProjectNotFound));

        internal static string ProjectNotSelected => GetString(nameof(ProjectNotSelected));

        internal static string SelectProject => GetString(nameof(SelectProject));

        internal static string SyncCompleted => GetString(nameof(SyncCompleted));

        internal static string SyncConfirmation => GetString(nameof(SyncConfirmation));

        internal static string SyncConfirmationTarget => GetString(nameof(SyncConfirmationTarget));

        internal static string SyncProgressTitle => GetString(nameof(SyncProgressTitle));

        internal static string UnmappedLocations => GetString(nameof(UnmappedLocations));

        internal static string UpdateNotificationsTitle => GetString(nameof(UpdateNotificationsTitle));

        /// <summary>
        /// NotificationMessages passes these two through under shorter names.
        /// </summary>
        internal static string NotificationsUpdateSucceeded => GetString(nameof(NotificationsUpdateSucceeded));

        internal static string NotificationsUpdateFailed => GetString(nameof(NotificationsUpdateFailed));

        /// <summary>
        /// Returned by ErrorMessages.LorbenixProjectsUnavailable.
        /// </summary>
        internal static string LorbenixProjectsUnavailable => GetString(nameof(LorbenixProjectsUnavailable));

        /// <summary>
        /// This and DashboardHelpUrl give IHaveLorbenixUsageDashboard its Title and HelpLink.
        /// </summary>
        internal static string DashboardTitle => GetString(nameof(DashboardTitle));

        internal static string DashboardHelpUrl => GetString(nameof(DashboardHelpUrl));

        /// <summary>
        /// Title of IHaveLorbenixMaterials.
        /// </summary>
        internal static string MaterialsSyncTitle => GetString(nameof(MaterialsSyncTitle));

        /// <summary>
        /// DataProfiles.TrySync sets this as its error once every profile has validated, and then
        /// returns false.
        /// </summary>
        internal static string MaterialsServiceUnavailable => GetString(nameof(MaterialsServiceUnavailable));
    }
}

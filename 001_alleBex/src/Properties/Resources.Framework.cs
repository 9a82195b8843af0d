namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the add-in's framework and start (ribbon, panes, settings and common dialogs).
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string FindElementsPaneLabel => GetString(nameof(FindElementsPaneLabel));

        internal static string FindElementsPaneTitle => GetString(nameof(FindElementsPaneTitle));

        internal static string HangerFamiliesConfigurationToolTip => GetString(nameof(HangerFamiliesConfigurationToolTip));

        internal static string ProjectParametersButtonText => GetString(nameof(ProjectParametersButtonText));

        internal static string ProjectParametersDisplayName => GetString(nameof(ProjectParametersDisplayName));

        internal static string SettingsLauncherButtonText => GetString(nameof(SettingsLauncherButtonText));

        internal static string SettingsLauncherDisplayNameFormat => GetString(nameof(SettingsLauncherDisplayNameFormat));

        internal static string SharedParametersFileCopyErrorFormat => GetString(nameof(SharedParametersFileCopyErrorFormat));

        internal static string SharedParametersFileErrorFormat => GetString(nameof(SharedParametersFileErrorFormat));

        internal static string SharedParametersFileMissing => GetString(nameof(SharedParametersFileMissing));

        internal static string SharedParametersFileNotSetFormat => GetString(nameof(SharedParametersFileNotSetFormat));

        internal static string SharedParametersImportErrorEnd => GetString(nameof(SharedParametersImportErrorEnd));

        internal static string SharedParametersImportErrorStart => GetString(nameof(SharedParametersImportErrorStart));

        internal static string SharedParametersImportErrorTitle => GetString(nameof(SharedParametersImportErrorTitle));
    }
}

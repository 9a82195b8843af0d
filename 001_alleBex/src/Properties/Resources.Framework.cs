/*
 * Supplies the add-in's framework and start texts as static, read-only properties of the partial
 * Resources class, each returning what GetString yields for a key equal to the property's own
 * name. Nothing is cached: the expression bodies call GetString on every read, so no field holds a
 * text between reads. Whatever GetString returns, empty text included, goes straight to the
 * caller, unlike the GetKey path used for the column editor names, which swaps an empty text for
 * the key.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the add-in's framework and start (ribbon, panes, settings and common dialogs).
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// The compiler resolves nameof, so CancelButtonText asks GetString for the key
        /// "CancelButtonText"; renaming the property through a refactoring tool renames the key
        /// too, and the entry in the resource table then has to be renamed to match.
        /// </summary>
        internal static string CancelButtonText => GetString(nameof(CancelButtonText));

        internal static string ExcelStartFailed => GetString(nameof(ExcelStartFailed));

        internal static string FindElementsPaneLabel => GetString(nameof(FindElementsPaneLabel));

        internal static string FindElementsPaneTitle => GetString(nameof(FindElementsPaneTitle));

        internal static string HangerFamiliesConfigurationToolTip => GetString(nameof(HangerFamiliesConfigurationToolTip));

        internal static string HashGeneratorUpdaterName => GetString(nameof(HashGeneratorUpdaterName));

        /// <summary>
        /// A name ending in Format gets no special handling here: the text comes back raw, and this
        /// class fills none of the placeholders it may hold.
        /// </summary>
        internal static string HashRulesMissingDataProfileFormat => GetString(nameof(HashRulesMissingDataProfileFormat));

        internal static string KeyboardShortcutsDisplayName => GetString(nameof(KeyboardShortcutsDisplayName));

        internal static string KeyboardShortcutsText => GetString(nameof(KeyboardShortcutsText));

        internal static string MigrateDataProfilesTransactionFormat => GetString(nameof(MigrateDataProfilesTransactionFormat));

        internal static string MissingColumnsFormat => GetString(nameof(MissingColumnsFormat));

        internal static string NotNegativeValueMessage => GetString(nameof(NotNegativeValueMessage));

        internal static string OkButtonText => GetString(nameof(OkButtonText));

        internal static string PlacementCornerMissingFormat => GetString(nameof(PlacementCornerMissingFormat));

        internal static string PlacementSettingsMissing => GetString(nameof(PlacementSettingsMissing));

        internal static string PlacementTooLowFormat => GetString(nameof(PlacementTooLowFormat));

        internal static string PlacementTooNarrowFormat => GetString(nameof(PlacementTooNarrowFormat));

        internal static string PositiveValueMessage => GetString(nameof(PositiveValueMessage));

        internal static string ProjectParametersButtonText => GetString(nameof(ProjectParametersButtonText));

        internal static string ProjectParametersDisplayName => GetString(nameof(ProjectParametersDisplayName));

        internal static string RequiredFieldMessage => GetString(nameof(RequiredFieldMessage));

        /// <summary>
        /// ResetGridStatesText through ResetWindowPositionsText are separate keys; adding another
        /// reset text means a new property here and a resource entry of the same name, and a name
        /// already used in any part of Resources fails to compile, since every part shares one
        /// member list.
        /// </summary>
        internal static string ResetGridStatesText => GetString(nameof(ResetGridStatesText));

        internal static string ResetMachineSettingsText => GetString(nameof(ResetMachineSettingsText));

        internal static string ResetSettingsButtonTextFormat => GetString(nameof(ResetSettingsButtonTextFormat));

        internal static string ResetSettingsDisplayNameFormat => GetString(nameof(ResetSettingsDisplayNameFormat));

        internal static string ResetSettingsRestartNotice => GetString(nameof(ResetSettingsRestartNotice));

        internal static string ResetSettingsRestartTitle => GetString(nameof(ResetSettingsRestartTitle));

        internal static string ResetSuppressedMessagesText => GetString(nameof(ResetSuppressedMessagesText));

        internal static string ResetThemeText => GetString(nameof(ResetThemeText));

        internal static string ResetWindowPositionsText => GetString(nameof(ResetWindowPositionsText));

        internal static string ScheduleNotFoundFormat => GetString(nameof(ScheduleNotFoundFormat));

        internal static string SettingsLauncherButtonText => GetString(nameof(SettingsLauncherButtonText));

        internal static string SettingsLauncherDisplayNameFormat => GetString(nameof(SettingsLauncherDisplayNameFormat));

        internal static string SharedParametersFileCopyErrorFormat => GetString(nameof(SharedParametersFileCopyErrorFormat));

        internal static string SharedParametersFileErrorFormat => GetString(nameof(SharedParametersFileErrorFormat));

        internal static string SharedParametersFileMissing => GetString(nameof(SharedParametersFileMissing));

        internal static string SharedParametersFileNotSetFormat => GetString(nameof(SharedParametersFileNotSetFormat));

        /// <summary>
        /// SharedParametersImportErrorEnd here and SharedParametersImportErrorStart below are two
        /// independent keys, each fetched on its own; nothing in this class joins them or puts text
        /// between them.
        /// </summary>
        internal static string SharedParametersImportErrorEnd => GetString(nameof(SharedParametersImportErrorEnd));

        internal static string SharedParametersImportErrorStart => GetString(nameof(SharedParametersImportErrorStart));

        internal static string SharedParametersImportErrorTitle => GetString(nameof(SharedParametersImportErrorTitle));

        internal static string ShortcutNameFormat => GetString(nameof(ShortcutNameFormat));

        internal static string StoreDataProfilesTransactionFormat => GetString(nameof(StoreDataProfilesTransactionFormat));

        internal static string ViewNameInUseFormat => GetString(nameof(ViewNameInUseFormat));
    }
}

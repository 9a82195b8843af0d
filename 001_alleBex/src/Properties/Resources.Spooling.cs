/*
 * Gives the spooling texts, covering the spool manager, spool and package commands, spool sheets,
 * updater and event names, and the spooling configuration, as static read-only properties of
 * Resources. Each property passes its own name, taken by nameof, to GetString on every read and
 * returns the result unchanged, with no cache and no fallback to the key. Since this is one part
 * of a partial class, every name here must differ from those in the other parts, and each needs a
 * resource entry of the very same name.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of spooling: the spool manager, spool and package commands, spool sheets and the
    /// spooling configuration.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// AddRemoveSpoolElementsEventName and the other EventName keys are ordinary texts; they
        /// come from the same resource table as the messages, so changing an entry changes the name
        /// every reader gets.
        /// </summary>
        internal static string AddRemoveSpoolElementsEventName => GetString(nameof(AddRemoveSpoolElementsEventName));

        /// <summary>
        /// The four Assembly updater names, AssemblyChangesUpdaterName, AssemblyCreatedUpdaterName,
        /// AssemblyDeletedUpdaterName and AssemblyTypesUpdaterName, are separate keys; with no
        /// default in this class, each depends on its own resource entry being present.
        /// </summary>
        internal static string AssemblyChangesUpdaterName => GetString(nameof(AssemblyChangesUpdaterName));

        internal static string AssemblyCreatedUpdaterName => GetString(nameof(AssemblyCreatedUpdaterName));

        internal static string AssemblyDeletedUpdaterName => GetString(nameof(AssemblyDeletedUpdaterName));

        internal static string AssemblyPackageKindName => GetString(nameof(AssemblyPackageKindName));

        internal static string AssemblyTypesUpdaterName => GetString(nameof(AssemblyTypesUpdaterName));

        /// <summary>
        /// BindingCustomDataFormat and CheckingCustomDataFormat come back raw; no argument is
        /// formatted into them here.
        /// </summary>
        internal static string BindingCustomDataFormat => GetString(nameof(BindingCustomDataFormat));

        internal static string CheckingCustomDataFormat => GetString(nameof(CheckingCustomDataFormat));

        internal static string CreatePackageSheetEventName => GetString(nameof(CreatePackageSheetEventName));

        internal static string CreateSpoolSheetEventName => GetString(nameof(CreateSpoolSheetEventName));

        /// <summary>
        /// CreateSpoolTransactionFormat, like the other TransactionFormat keys, is only the stored
        /// text; nothing in this class composes a transaction name from it.
        /// </summary>
        internal static string CreateSpoolTransactionFormat => GetString(nameof(CreateSpoolTransactionFormat));

        internal static string DeleteSelectedFormat => GetString(nameof(DeleteSelectedFormat));

        internal static string GenerateSpoolViewsInfoFormat => GetString(nameof(GenerateSpoolViewsInfoFormat));

        internal static string GenerateSpoolViewsTitle => GetString(nameof(GenerateSpoolViewsTitle));

        internal static string GenerateSpoolViewsTransactionName => GetString(nameof(GenerateSpoolViewsTransactionName));

        internal static string GeneratingSheetsTitle => GetString(nameof(GeneratingSheetsTitle));

        internal static string LoadingPackagesFormat => GetString(nameof(LoadingPackagesFormat));

        internal static string LoadingSpoolFormat => GetString(nameof(LoadingSpoolFormat));

        /// <summary>
        /// MergePartsConfirmFormat and MergePartsConfirmTitle are fetched by two separate reads,
        /// each calling GetString once; this class never reads them as a pair.
        /// </summary>
        internal static string MergePartsConfirmFormat => GetString(nameof(MergePartsConfirmFormat));

        internal static string MergePartsConfirmTitle => GetString(nameof(MergePartsConfirmTitle));

        internal static string MergePartsIntoSpoolEventName => GetString(nameof(MergePartsIntoSpoolEventName));

        internal static string MergePartsUpdaterInformation => GetString(nameof(MergePartsUpdaterInformation));

        internal static string MergePartsUpdaterName => GetString(nameof(MergePartsUpdaterName));

        internal static string NoLevelForSpoolingMessage => GetString(nameof(NoLevelForSpoolingMessage));

        internal static string NoSpoolElementsMessage => GetString(nameof(NoSpoolElementsMessage));

        internal static string NothingSelectedNotice => GetString(nameof(NothingSelectedNotice));

        internal static string PackageCreationErrorFormat => GetString(nameof(PackageCreationErrorFormat));

        /// <summary>
        /// The four Package view name keys, PackageElevationNameFormat, PackageOrtho3dNameFormat,
        /// PackagePlanNameFormat and PackageSectionNameFormat, are independent; changing one entry
        /// changes only the text of that one property.
        /// </summary>
        internal static string PackageElevationNameFormat => GetString(nameof(PackageElevationNameFormat));

        internal static string PackageNameChangedFormat => GetString(nameof(PackageNameChangedFormat));

        internal static string PackageOrtho3dNameFormat => GetString(nameof(PackageOrtho3dNameFormat));

        internal static string PackagePlanNameFormat => GetString(nameof(PackagePlanNameFormat));

        internal static string PackageSectionNameFormat => GetString(nameof(PackageSectionNameFormat));

        internal static string PackageSheetErrorFormat => GetString(nameof(PackageSheetErrorFormat));

        internal static string PackageSheetTitle => GetString(nameof(PackageSheetTitle));

        internal static string PackageSheetTransactionFormat => GetString(nameof(PackageSheetTransactionFormat));

        internal static string PackageValidationFailedFormat => GetString(nameof(PackageValidationFailedFormat));

        internal static string PackagedSpoolsQuestion => GetString(nameof(PackagedSpoolsQuestion));

        internal static string PickAssembliesPrompt => GetString(nameof(PickAssembliesPrompt));

        internal static string PickPackageElementsFormat => GetString(nameof(PickPackageElementsFormat));

        internal static string ProcessingItemFormat => GetString(nameof(ProcessingItemFormat));

        /// <summary>
        /// RenumberOneSpoolFormat and RenumberSpoolCountFormat are two keys rather than one; which
        /// of them applies to a given count is not chosen in this class.
        /// </summary>
        internal static string RenumberOneSpoolFormat => GetString(nameof(RenumberOneSpoolFormat));

        internal static string RenumberSpoolCountFormat => GetString(nameof(RenumberSpoolCountFormat));

        internal static string RenumberSpoolsQuestion => GetString(nameof(RenumberSpoolsQuestion));

        internal static string RenumberSpoolsTitle => GetString(nameof(RenumberSpoolsTitle));

        internal static string RotationFromSpoolsQuestion => GetString(nameof(RotationFromSpoolsQuestion));

        internal static string SheetGenerationErrorsHeading => GetString(nameof(SheetGenerationErrorsHeading));

        internal static string SheetGenerationErrorsTitle => GetString(nameof(SheetGenerationErrorsTitle));

        internal static string SheetSpoolButtonText => GetString(nameof(SheetSpoolButtonText));

        internal static string SheetSpoolDisplayName => GetString(nameof(SheetSpoolDisplayName));

        internal static string SheetsNotFoundFormat => GetString(nameof(SheetsNotFoundFormat));

        internal static string SpoolConfigurationButtonText => GetString(nameof(SpoolConfigurationButtonText));

        internal static string SpoolConfigurationDisplayName => GetString(nameof(SpoolConfigurationDisplayName));

        /// <summary>
        /// SpoolElementsCheckedOutMessage and SpoolElementsCheckedOutTitle, like the other Message
        /// and Title pairs here, are separate entries; a title and its message are fetched and
        /// changed independently.
        /// </summary>
        internal static string SpoolElementsCheckedOutMessage => GetString(nameof(SpoolElementsCheckedOutMessage));

        internal static string SpoolElementsCheckedOutTitle => GetString(nameof(SpoolElementsCheckedOutTitle));

        internal static string SpoolManagerButtonText => GetString(nameof(SpoolManagerButtonText));

        internal static string SpoolManagerDisplayName => GetString(nameof(SpoolManagerDisplayName));

        internal static string SpoolManagerLoadingTitleFormat => GetString(nameof(SpoolManagerLoadingTitleFormat));

        internal static string SpoolSheetExistsFormat => GetString(nameof(SpoolSheetExistsFormat));

        internal static string SpoolSheetExistsTitle => GetString(nameof(SpoolSheetExistsTitle));

        internal static string SpoolSheetUserPrompt => GetString(nameof(SpoolSheetUserPrompt));

        internal static string SpoolViewsRenameErrorFormat => GetString(nameof(SpoolViewsRenameErrorFormat));

        internal static string SpoolingErrorRetryNotice => GetString(nameof(SpoolingErrorRetryNotice));

        internal static string SpoolingErrorTitle => GetString(nameof(SpoolingErrorTitle));

        internal static string SpoolsAlreadyPackagedFormat => GetString(nameof(SpoolsAlreadyPackagedFormat));

        internal static string SpoolsHaveSheetsTitle => GetString(nameof(SpoolsHaveSheetsTitle));

        internal static string SpoolsHaveSheetsWarning => GetString(nameof(SpoolsHaveSheetsWarning));

        /// <summary>
        /// TooManySpoolPartsMessage holds text only; no limit on the number of parts is stored or
        /// checked in this class.
        /// </summary>
        internal static string TooManySpoolPartsMessage => GetString(nameof(TooManySpoolPartsMessage));

        internal static string UpdatingCustomDataTitle => GetString(nameof(UpdatingCustomDataTitle));

        /// <summary>
        /// SpoolHangerButtonText and SpoolHangerTransactionFormat close the group; as with every
        /// member here, nothing but the key string links a property to its entry.
        /// </summary>
        internal static string SpoolHangerButtonText => GetString(nameof(SpoolHangerButtonText));

        internal static string SpoolHangerTransactionFormat => GetString(nameof(SpoolHangerTransactionFormat));
    }
}

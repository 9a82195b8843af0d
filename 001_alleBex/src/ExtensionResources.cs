/*
 * Each text is read when its property is read: the ResourceManager is built on first use and asked
 * for the named entry in the culture set in Culture. No string is kept between reads, so each read
 * looks the entry up again. ResourceManager caches the resource sets it has loaded. Every property
 * except No gives null for an entry missing from the resources.
 */
namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts the extension classes show or record: transaction names, notices, captions and
    /// formats, read from the add-in's resources (ExtensionResources.resx).
    /// </summary>
    internal static class ExtensionResources
    {
        /// <summary>
        /// Null until ResourceManager is first read; nothing resets it afterwards.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// Built on first read with no lock, so two threads reading it first at the same time may
        /// each build a manager, and the last assignment is kept. The base name must match the
        /// embedded resource's name; if it does not, every GetString throws
        /// MissingManifestResourceException instead of returning null.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.ExtensionResources", typeof(ExtensionResources).Assembly));

        /// <summary>
        /// Null means ResourceManager uses the calling thread's current UI culture at the moment of
        /// each read. Setting it affects later reads only; texts already read keep the old culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            // ResourceManager.GetString falls back through parent cultures to the neutral
            // resources and returns null when no culture holds the name.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// Each key below is the same text as its property name, so renaming a resource entry means
        /// changing the string literal too; the compiler does not check the keys.
        /// </summary>
        internal static string CopyElementsTransactionName => GetString("CopyElementsTransactionName");

        internal static string DefaultServiceName => GetString("DefaultServiceName");

        internal static string FamilyFilesFilterText => GetString("FamilyFilesFilterText");

        internal static string FamilyCategoryName => GetString("FamilyCategoryName");

        internal static string PointExportDialogTitle => GetString("PointExportDialogTitle");

        internal static string RefreshSelectedElementsTransactionGroupName => GetString("RefreshSelectedElementsTransactionGroupName");

        internal static string RefreshActiveViewTransactionGroupName => GetString("RefreshActiveViewTransactionGroupName");

        internal static string RefreshModelTransactionGroupName => GetString("RefreshModelTransactionGroupName");

        internal static string DiameterParameterName => GetString("DiameterParameterName");

        internal static string NoActiveViewNotice => GetString("NoActiveViewNotice");

        internal static string ElementIdParameterTypeName => GetString("ElementIdParameterTypeName");

        internal static string NoText => GetString("NoText");

        internal static string AllFilesFilterText => GetString("AllFilesFilterText");

        internal static string LargeRefreshConfirmText => GetString("LargeRefreshConfirmText");

        internal static string SharedParameterFileNotFoundText => GetString("SharedParameterFileNotFoundText");

        internal static string SuppressibleMessagePrefix => GetString("SuppressibleMessagePrefix");

        internal static string NoPointExporterText => GetString("NoPointExporterText");

        internal static string RefreshPropertiesProgressText => GetString("RefreshPropertiesProgressText");

        internal static string LayoutFileErrorText => GetString("LayoutFileErrorText");

        internal static string LayoutFileErrorDetail => GetString("LayoutFileErrorDetail");

        internal static string TextParameterTypeName => GetString("TextParameterTypeName");

        internal static string DoubleParameterTypeName => GetString("DoubleParameterTypeName");

        internal static string MoveElementsTransactionName => GetString("MoveElementsTransactionName");

        internal static string OffText => GetString("OffText");

        internal static string OnText => GetString("OnText");

        internal static string YesText => GetString("YesText");

        /// <summary>
        /// The texts whose names end in Format are returned unformatted; filling them is up to the
        /// caller.
        /// </summary>
        internal static string NoValueParameterFormat => GetString("NoValueParameterFormat");

        internal static string ElementIdParameterFormat => GetString("ElementIdParameterFormat");

        internal static string IntegerParameterTypeName => GetString("IntegerParameterTypeName");

        internal static string ExporterFilterFormat => GetString("ExporterFilterFormat");

        internal static string SharedParameterFileFailedText => GetString("SharedParameterFileFailedText");

        internal static string ParameterValueFromFormat => GetString("ParameterValueFromFormat");

        internal static string ParameterValueFromFormat2 => GetString("ParameterValueFromFormat2");

        internal static string ParameterNoValueFormat => GetString("ParameterNoValueFormat");

        internal static string ParameterValueFormat => GetString("ParameterValueFormat");

        internal static string CategoryDisplayName => GetString("CategoryDisplayName");

        internal static string RefreshPropertiesTransactionNameFormat => GetString("RefreshPropertiesTransactionNameFormat");

        internal static string FileLoadErrorFormat => GetString("FileLoadErrorFormat");

        internal static string ParameterBindingFailedText => GetString("ParameterBindingFailedText");

        internal static string LayoutFileErrorTitle => GetString("LayoutFileErrorTitle");

        internal static string OpenSheetsCountFormat => GetString("OpenSheetsCountFormat");

        internal static string PropertiesRefreshedNotice => GetString("PropertiesRefreshedNotice");

        /// <summary>
        /// Ordinals are separate entries for first through eighth; this class has no ninth or
        /// higher.
        /// </summary>
        internal static string FirstOrdinal => GetString("FirstOrdinal");

        internal static string SecondOrdinal => GetString("SecondOrdinal");

        internal static string ThirdOrdinal => GetString("ThirdOrdinal");

        internal static string FourthOrdinal => GetString("FourthOrdinal");

        internal static string FifthOrdinal => GetString("FifthOrdinal");

        internal static string SixthOrdinal => GetString("SixthOrdinal");

        internal static string SeventhOrdinal => GetString("SeventhOrdinal");

        internal static string EighthOrdinal => GetString("EighthOrdinal");

        internal static string BindParametersTransactionName => GetString("BindParametersTransactionName");

        internal static string SiteLocationMissing => GetString("SiteLocationMissing");

        internal static string OnlyPerspectiveViewsSupported => GetString("OnlyPerspectiveViewsSupported");

        internal static string ReplaceRecordsMessageSuffix => GetString("ReplaceRecordsMessageSuffix");

        /// <summary>
        /// The answer PromptUntilValid waits for when the caller names none.
        /// </summary>
        internal static string No => GetString("No") ?? "No";

        /// <summary>
        /// Unlike No, this one has no fallback text, so a missing entry reaches the caller as null.
        /// </summary>
        internal static string AllebexTheValueEntered => GetString("AllebexTheValueEntered");
    }
}

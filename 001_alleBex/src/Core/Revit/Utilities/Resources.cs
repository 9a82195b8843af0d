/*
 * Reads the utilities' texts from the embedded resources. The first read of ResourceManager
 * creates one manager for the resource base name, and every text property passes its own name
 * through GetString, which looks it up under Culture. Only the manager is kept, so each property
 * read does a fresh lookup, and a change of Culture applies from the next read on. ProductTitle,
 * ModelDataExportUtility and PersonalizableExportOptionsInfo just forward some of these
 * properties.
 */
using System.Globalization;
using System.Resources;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The texts of the utilities (hash rules, model data export, QR code positions, properties panel profiles), read by name from the embedded resources.
    /// </summary>
    internal sealed class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read; after that, this one manager serves
        /// every lookup.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The base name has to match the embedded resources in this assembly; otherwise a lookup
        /// throws MissingManifestResourceException instead of returning null.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Utilities.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Null by default, in which case the manager uses the current UI culture; setting it fixes
        /// the language of every later read.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            // An unknown name gives null, once the manager has fallen back from the specific
            // culture through its parents to the neutral resources.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// Each property's key is its own name through nameof, so renaming a property changes the
        /// entry it reads, and the resource entry must be renamed with it.
        /// </summary>
        internal static string ApplyRulesQuestion => GetString(nameof(ApplyRulesQuestion));

        internal static string ApplyingRule => GetString(nameof(ApplyingRule));

        internal static string EnableRulesHint => GetString(nameof(EnableRulesHint));

        internal static string Export_Utility_ExportMessage => GetString(nameof(Export_Utility_ExportMessage));

        internal static string FolderRequired => GetString(nameof(FolderRequired));

        internal static string Msg_ModelDataPublishDestination_ExportError => GetString(nameof(Msg_ModelDataPublishDestination_ExportError));

        internal static string Msg_ModelData_ExportSuccess => GetString(nameof(Msg_ModelData_ExportSuccess));

        internal static string Msg_ModelData_NothingExported => GetString(nameof(Msg_ModelData_NothingExported));

        internal static string Msg_ModelData_ViewFailures => GetString(nameof(Msg_ModelData_ViewFailures));

        internal static string NoRulesSelected => GetString(nameof(NoRulesSelected));

        internal static string PropertiesPanel_DisplayTextRequired_Format => GetString(nameof(PropertiesPanel_DisplayTextRequired_Format));

        internal static string PropertiesPanel_OrderInvalid_Format => GetString(nameof(PropertiesPanel_OrderInvalid_Format));

        internal static string QRCodePositionBottomLeft => GetString(nameof(QRCodePositionBottomLeft));

        internal static string QRCodePositionBottomRight => GetString(nameof(QRCodePositionBottomRight));

        internal static string QRCodePositionTopLeft => GetString(nameof(QRCodePositionTopLeft));

        internal static string QRCodePositionTopRight => GetString(nameof(QRCodePositionTopRight));

        internal static string MissingOutputProfileQuestion => GetString(nameof(MissingOutputProfileQuestion));

        internal static string ExecuteOnNullText => GetString(nameof(ExecuteOnNullText));

        internal static string HashUtilityTitle => GetString(nameof(HashUtilityTitle));

        internal static string HashUtilityIconName => GetString(nameof(HashUtilityIconName));

        internal static string HashUtilityHelpLink => GetString(nameof(HashUtilityHelpLink));

        internal static string ApplicableTypeDisplay => GetString(nameof(ApplicableTypeDisplay));

        internal static string ExportUtilityTitle => GetString(nameof(ExportUtilityTitle));

        internal static string ExportUtilityIconName => GetString(nameof(ExportUtilityIconName));

        internal static string ExportUtilityHelpLink => GetString(nameof(ExportUtilityHelpLink));

        internal static string ExportFailedFormat => GetString(nameof(ExportFailedFormat));

        /// <summary>
        /// ModelDataExportUtility forwards this as the text shown in place of the PDF options.
        /// </summary>
        internal static string PDFExportFormatMissingDependency => GetString(nameof(PDFExportFormatMissingDependency));

        /// <summary>
        /// PersonalizableExportOptionsInfo forwards this as the name of the destination that copies
        /// each file into a folder.
        /// </summary>
        internal static string ModelDataSwitcherExporterName => GetString(nameof(ModelDataSwitcherExporterName));

        /// <summary>
        /// A format string: ProductTitle.Suffix passes it to string.Format with
        /// ApplicationBase.CurrentProductName as its only argument.
        /// </summary>
        internal static string ProductTitleSuffixFormat => GetString(nameof(ProductTitleSuffixFormat));

        internal static string PublishPathFormat => GetString(nameof(PublishPathFormat));

        internal static string CompareDataParameterCaption => GetString(nameof(CompareDataParameterCaption));

        internal static string CompareDataGroupCaption => GetString(nameof(CompareDataGroupCaption));

        internal static string CompareDataDistinctValuesCaption => GetString(nameof(CompareDataDistinctValuesCaption));

        internal static string CompareDataGroupParametersText => GetString(nameof(CompareDataGroupParametersText));

        internal static string CompareDataShowDistinctValuesText => GetString(nameof(CompareDataShowDistinctValuesText));

        internal static string CompareDataShowDifferencesOnlyText => GetString(nameof(CompareDataShowDifferencesOnlyText));

        internal static string CompareDataFitColumnsToGridText => GetString(nameof(CompareDataFitColumnsToGridText));
    }
}

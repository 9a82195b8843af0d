/*
 * Offers the texts of element selection, selection filters, family loading, the properties grid,
 * recording and renumbering as static read-only Resources properties. Each one reads its text
 * through GetString on every access, with its own name, got by nameof, as the key, and passes the
 * result on as is. The members sit in the same partial class as the other text groups, so their
 * names must stay unique across all of them.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of element selection, selection filters, families, system family placement, the
    /// properties panel, project parameters and renumbering.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// ElementSelectionButtonText, for instance, looks up the key "ElementSelectionButtonText";
        /// renaming the property changes that key, and the resource entry must follow.
        /// </summary>
        internal static string ElementSelectionButtonText => GetString(nameof(ElementSelectionButtonText));

        internal static string ElementSelectionDisplayNameFormat => GetString(nameof(ElementSelectionDisplayNameFormat));

        internal static string ElementSelectionPickPrompt => GetString(nameof(ElementSelectionPickPrompt));

        internal static string NoConnectedElementsCaption => GetString(nameof(NoConnectedElementsCaption));

        internal static string NoConnectedElementsWarning => GetString(nameof(NoConnectedElementsWarning));

        internal static string PickStartElementPrompt => GetString(nameof(PickStartElementPrompt));

        internal static string ReleaseAssembliesConfirmFormat => GetString(nameof(ReleaseAssembliesConfirmFormat));

        internal static string LibraryFolderWarning => GetString(nameof(LibraryFolderWarning));

        internal static string FamilyLoadEventName => GetString(nameof(FamilyLoadEventName));

        internal static string PathCopiedToClipboard => GetString(nameof(PathCopiedToClipboard));

        internal static string FamilyLoadTitle => GetString(nameof(FamilyLoadTitle));

        internal static string FamilyHasTypeCatalogMessage => GetString(nameof(FamilyHasTypeCatalogMessage));

        /// <summary>
        /// OperationFailedMessage here and OperationCancelledMessage below are separate keys, so
        /// the two cases can show different texts and rewording one leaves the other as it is.
        /// </summary>
        internal static string OperationFailedMessage => GetString(nameof(OperationFailedMessage));

        internal static string FamilyLoadFailedFormat => GetString(nameof(FamilyLoadFailedFormat));

        internal static string FamilyHasNoTypesFormat => GetString(nameof(FamilyHasNoTypesFormat));

        internal static string FamilyTypeNotFoundFormat => GetString(nameof(FamilyTypeNotFoundFormat));

        internal static string OperationCancelledMessage => GetString(nameof(OperationCancelledMessage));

        internal static string SelectionFiltersButtonText => GetString(nameof(SelectionFiltersButtonText));

        /// <summary>
        /// SelectionFiltersHelpUrl comes back as a plain string; no Uri is built or checked here,
        /// so a malformed entry passes through unchanged.
        /// </summary>
        internal static string SelectionFiltersHelpUrl => GetString(nameof(SelectionFiltersHelpUrl));

        internal static string RelatedElementsButtonText => GetString(nameof(RelatedElementsButtonText));

        internal static string RelatedElementsDisplayName => GetString(nameof(RelatedElementsDisplayName));

        internal static string RelatedElementsTransactionName => GetString(nameof(RelatedElementsTransactionName));

        internal static string RelatedElementsNameFormat => GetString(nameof(RelatedElementsNameFormat));

        internal static string NoPathFoundFormat => GetString(nameof(NoPathFoundFormat));

        internal static string SelectionFilterButtonTextFormat => GetString(nameof(SelectionFilterButtonTextFormat));

        internal static string SelectionFilterToolTip => GetString(nameof(SelectionFilterToolTip));

        internal static string SelectionFilterCommandName => GetString(nameof(SelectionFilterCommandName));

        internal static string FamilyBrowserButtonText => GetString(nameof(FamilyBrowserButtonText));
    

        /// <summary>
        /// ConfigureSelectionButtonText and the members after it follow a blank gap; the layout
        /// within the class has no effect on which text each property returns.
        /// </summary>
        internal static string ConfigureSelectionButtonText => GetString(nameof(ConfigureSelectionButtonText));

        internal static string ElementCollectionButtonText => GetString(nameof(ElementCollectionButtonText));

        internal static string ElementCollectionDisplayName => GetString(nameof(ElementCollectionDisplayName));

        internal static string ElementCollectionPickPrompt => GetString(nameof(ElementCollectionPickPrompt));

        internal static string ElementCollectionConfirmFormat => GetString(nameof(ElementCollectionConfirmFormat));

        internal static string PropertiesGridButtonText => GetString(nameof(PropertiesGridButtonText));

        internal static string PropertiesGridDisplayNameFormat => GetString(nameof(PropertiesGridDisplayNameFormat));

        internal static string RecordButtonText => GetString(nameof(RecordButtonText));

        internal static string RecordDisplayNameFormat => GetString(nameof(RecordDisplayNameFormat));
    

        /// <summary>
        /// BulkUpdateHint, CompareChangesHint, DataTableHint and ResetGridLayoutPrompt end the
        /// group; each is a lookup by its own name with no default, so an entry missing from the
        /// table shows up only in what that one property returns.
        /// </summary>
        internal static string BulkUpdateHint => GetString(nameof(BulkUpdateHint));

        internal static string CompareChangesHint => GetString(nameof(CompareChangesHint));

        internal static string DataTableHint => GetString(nameof(DataTableHint));

        internal static string ResetGridLayoutPrompt => GetString(nameof(ResetGridLayoutPrompt));
    }
}

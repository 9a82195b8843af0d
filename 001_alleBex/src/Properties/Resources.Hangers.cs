/*
 * Exposes the texts of the hanger commands through static read-only properties of Resources, one
 * per resource key, where each key is the property's name taken by nameof. A read calls GetString
 * afresh and returns its result unchanged, so the resource table alone decides each text and this
 * code adds no default. These members share the member list of every other Resources part, so
 * reusing a name from another part is a compile error.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the hanger commands: hanger and rod embed placement, seismic supports, point
    /// loads and the hanger configurations.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// For example, ClashElementsFoundFormat turns into the key string
        /// "ClashElementsFoundFormat"; the resource entry must carry that exact name for GetString
        /// to be asked for the right text.
        /// </summary>
        internal static string ClashElementsFoundFormat => GetString(nameof(ClashElementsFoundFormat));

        internal static string EstimatePointLoadsDisplayName => GetString(nameof(EstimatePointLoadsDisplayName));

        internal static string FabricationRodLengthButtonText => GetString(nameof(FabricationRodLengthButtonText));

        internal static string FabricationRodLengthDisplayName => GetString(nameof(FabricationRodLengthDisplayName));

        internal static string FabricationRodLengthPickPromptFormat => GetString(nameof(FabricationRodLengthPickPromptFormat));

        /// <summary>
        /// FamiliesNotLoadedCaption and MissingFamiliesCaption, further down, are distinct keys and
        /// can hold different texts even where their names read alike; changing one entry leaves
        /// the other untouched.
        /// </summary>
        internal static string FamiliesNotLoadedCaption => GetString(nameof(FamiliesNotLoadedCaption));

        internal static string HangerClashButtonText => GetString(nameof(HangerClashButtonText));

        internal static string HangerClashDisplayName => GetString(nameof(HangerClashDisplayName));

        internal static string HangerClashNoticeFormat => GetString(nameof(HangerClashNoticeFormat));

        internal static string HangerConfigurationButtonText => GetString(nameof(HangerConfigurationButtonText));

        internal static string HangerConfigurationDisplayNameFormat => GetString(nameof(HangerConfigurationDisplayNameFormat));

        internal static string HangerOptionsButtonText => GetString(nameof(HangerOptionsButtonText));

        internal static string HangerOptionsDisplayName => GetString(nameof(HangerOptionsDisplayName));

        internal static string HangerPlacementButtonText => GetString(nameof(HangerPlacementButtonText));

        internal static string HangerPlacementDisplayName => GetString(nameof(HangerPlacementDisplayName));

        /// <summary>
        /// The HangerPlacement keys from here on are grouped only by their common prefix; member
        /// order has no effect, since each lookup goes by its key string alone.
        /// </summary>
        internal static string HangerPlacementInvalidRunsMessage => GetString(nameof(HangerPlacementInvalidRunsMessage));

        internal static string HangerPlacementNoRunsMessage => GetString(nameof(HangerPlacementNoRunsMessage));

        internal static string HangerPlacementPickNextRunPrompt => GetString(nameof(HangerPlacementPickNextRunPrompt));

        internal static string HangerPlacementPickRunsPrompt => GetString(nameof(HangerPlacementPickRunsPrompt));

        internal static string HangerPlacementViewCaption => GetString(nameof(HangerPlacementViewCaption));

        internal static string HangerPlacementViewContextName => GetString(nameof(HangerPlacementViewContextName));

        internal static string HangerPlacementViewFilterName => GetString(nameof(HangerPlacementViewFilterName));

        internal static string HangerSettingsButtonText => GetString(nameof(HangerSettingsButtonText));

        internal static string HangerSettingsDisplayName => GetString(nameof(HangerSettingsDisplayName));

        internal static string LoadFamilyInstructions => GetString(nameof(LoadFamilyInstructions));

        internal static string MissingFamiliesCaption => GetString(nameof(MissingFamiliesCaption));

        internal static string NoClashesFoundMessage => GetString(nameof(NoClashesFoundMessage));

        internal static string NoElementsToCheckMessage => GetString(nameof(NoElementsToCheckMessage));

        internal static string PartHangerDisplayName => GetString(nameof(PartHangerDisplayName));

        /// <summary>
        /// PointLoadIntegerWeightParameterMessage and PointLoadParameterMissingMessage below have
        /// no setter, so other code can change these texts only by changing their resource entries.
        /// </summary>
        internal static string PointLoadIntegerWeightParameterMessage => GetString(nameof(PointLoadIntegerWeightParameterMessage));

        internal static string PointLoadParameterMissingMessage => GetString(nameof(PointLoadParameterMissingMessage));

        /// <summary>
        /// RodEmbedDepthParameterName goes through the same GetString lookup as the display texts,
        /// so its value is whatever the resource entry holds; this class fixes no value for it.
        /// </summary>
        internal static string RodEmbedDepthParameterName => GetString(nameof(RodEmbedDepthParameterName));

        internal static string RodEmbedPlacementButtonText => GetString(nameof(RodEmbedPlacementButtonText));

        internal static string SeismicSupportButtonText => GetString(nameof(SeismicSupportButtonText));

        internal static string SeismicSupportDisplayName => GetString(nameof(SeismicSupportDisplayName));

        internal static string SeismicSupportFamilyNotFoundFormat => GetString(nameof(SeismicSupportFamilyNotFoundFormat));

        internal static string SeismicSupportPickHangersPrompt => GetString(nameof(SeismicSupportPickHangersPrompt));

        internal static string TrapezeFamilyNotFound => GetString(nameof(TrapezeFamilyNotFound));

        /// <summary>
        /// TrapezeMinimumLength returns text, not a number; this class parses nothing, so any
        /// conversion to a length has to happen in the code that reads it.
        /// </summary>
        internal static string TrapezeMinimumLength => GetString(nameof(TrapezeMinimumLength));

        internal static string TrapezeTypeNotFound => GetString(nameof(TrapezeTypeNotFound));
    }
}

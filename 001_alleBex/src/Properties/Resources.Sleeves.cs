/*
 * Holds the texts of the sleeve commands and the planar face select command as static read-only
 * properties of Resources, one per key. The key of each is its own property name via nameof, and
 * every read calls GetString again, returning its result unchanged. No text here is built from
 * another; headings, prompts and progress steps are each fetched on their own.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the sleeve commands: their buttons, prompts, progress steps, the messages of a
    /// placement run, and the plane pick of the face select command.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// BoxOutCreatedMessage and SleeveCreatedMessage are separate entries; each property has
        /// one resource text of its own, so rewording one does not touch the other.
        /// </summary>
        internal static string BoxOutCreatedMessage => GetString(nameof(BoxOutCreatedMessage));

        internal static string FindingSleeveRunsTitle => GetString(nameof(FindingSleeveRunsTitle));

        internal static string LockingSleevesInfo => GetString(nameof(LockingSleevesInfo));

        internal static string ManualSleeveButtonText => GetString(nameof(ManualSleeveButtonText));

        internal static string ManualSleeveDisplayName => GetString(nameof(ManualSleeveDisplayName));

        internal static string ManualSleevesButtonText => GetString(nameof(ManualSleevesButtonText));

        internal static string ManualSleevesDisplayName => GetString(nameof(ManualSleevesDisplayName));

        /// <summary>
        /// ManualSleevesEachElementOption and ManualSleevesIntersectionOption, with
        /// ManualSleevesModeCaption and ManualSleevesModePrompt after them, are four independent
        /// keys; this class does not tie the option texts to the caption or prompt.
        /// </summary>
        internal static string ManualSleevesEachElementOption => GetString(nameof(ManualSleevesEachElementOption));

        internal static string ManualSleevesIntersectionOption => GetString(nameof(ManualSleevesIntersectionOption));

        internal static string ManualSleevesModeCaption => GetString(nameof(ManualSleevesModeCaption));

        internal static string ManualSleevesModePrompt => GetString(nameof(ManualSleevesModePrompt));

        internal static string ManualSleevesPlacedFormat => GetString(nameof(ManualSleevesPlacedFormat));

        internal static string NoLevelsMessage => GetString(nameof(NoLevelsMessage));

        internal static string NoSleeveHostsPickedMessage => GetString(nameof(NoSleeveHostsPickedMessage));

        internal static string NoSleeveRunsSelectedMessage => GetString(nameof(NoSleeveRunsSelectedMessage));

        internal static string NoSleevesCreatedMessage => GetString(nameof(NoSleevesCreatedMessage));

        internal static string PickSleeveHostsFinishPrompt => GetString(nameof(PickSleeveHostsFinishPrompt));

        internal static string PickSleeveHostsPrompt => GetString(nameof(PickSleeveHostsPrompt));

        internal static string PickSleevePointPrompt => GetString(nameof(PickSleevePointPrompt));

        internal static string PlaceSleevesButtonText => GetString(nameof(PlaceSleevesButtonText));

        internal static string PlaceSleevesDisplayName => GetString(nameof(PlaceSleevesDisplayName));

        /// <summary>
        /// The Placing texts, PlacingBoxOutsInfo through PlacingSleevesTitle, are fetched anew on
        /// each read, so this class holds nothing over from one progress step to the next.
        /// </summary>
        internal static string PlacingBoxOutsInfo => GetString(nameof(PlacingBoxOutsInfo));

        internal static string PlacingManualSleevesTitle => GetString(nameof(PlacingManualSleevesTitle));

        internal static string PlacingSleevesInfo => GetString(nameof(PlacingSleevesInfo));

        internal static string PlacingSleevesTitle => GetString(nameof(PlacingSleevesTitle));

        internal static string PlanarFaceSelectButtonText => GetString(nameof(PlanarFaceSelectButtonText));

        internal static string PlanarFaceSelectDisplayName => GetString(nameof(PlanarFaceSelectDisplayName));

        internal static string PlanarFaceSelectFailedMessage => GetString(nameof(PlanarFaceSelectFailedMessage));

        /// <summary>
        /// PlanarFaceSelectMessageKeyFormat is returned like any other text; this class fills no
        /// placeholders in it and makes no further lookup with the result.
        /// </summary>
        internal static string PlanarFaceSelectMessageKeyFormat => GetString(nameof(PlanarFaceSelectMessageKeyFormat));

        internal static string PlanarFaceSelectPrompt => GetString(nameof(PlanarFaceSelectPrompt));

        internal static string SelectSleeveRunsPrompt => GetString(nameof(SelectSleeveRunsPrompt));

        internal static string SelectSleevesPrompt => GetString(nameof(SelectSleevesPrompt));

        internal static string SleeveAlignmentFailedMessage => GetString(nameof(SleeveAlignmentFailedMessage));

        internal static string SleeveCreatedMessage => GetString(nameof(SleeveCreatedMessage));

        internal static string SleeveRulesInvalidFormat => GetString(nameof(SleeveRulesInvalidFormat));

        internal static string SleeveTypeNotFoundMessage => GetString(nameof(SleeveTypeNotFoundMessage));

        internal static string SleevesConfigurationButtonText => GetString(nameof(SleevesConfigurationButtonText));

        internal static string SleevesConfigurationDisplayName => GetString(nameof(SleevesConfigurationDisplayName));

        /// <summary>
        /// SleevesConfigurationIssuesHeading and SleevesCreatedHeading are each a single text;
        /// building the lines that go under them is not done in this class.
        /// </summary>
        internal static string SleevesConfigurationIssuesHeading => GetString(nameof(SleevesConfigurationIssuesHeading));

        internal static string SleevesCreatedHeading => GetString(nameof(SleevesCreatedHeading));

        /// <summary>
        /// The SleevesPlacementView caption, context name and filter name are three keys read one
        /// by one; they share a prefix only, and the class relates them in no other way.
        /// </summary>
        internal static string SleevesPlacementViewCaption => GetString(nameof(SleevesPlacementViewCaption));

        internal static string SleevesPlacementViewContextName => GetString(nameof(SleevesPlacementViewContextName));

        internal static string SleevesPlacementViewFilterName => GetString(nameof(SleevesPlacementViewFilterName));
    }
}

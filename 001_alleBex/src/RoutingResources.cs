/*
 * Hands out the texts of the routing, connector and fabrication commands by key from the add-in's
 * embedded resources: prompts, messages, captions, button texts, display names, help links, icon
 * names and format texts. Every property shares one ResourceManager, made on first use, and one
 * optional culture. Each property passes its own name to Get, which reads the string for that
 * culture at the moment of the call. The type has no instance state, so any instance made through
 * the internal constructor holds nothing of its own.
 */
namespace alleBex
{
    /// <summary>
    ///   A strongly-typed resource class for the routing, connector and fabrication commands'
    ///   texts (RoutingResources.resx).
    /// </summary>
    internal sealed class RoutingResources
    {
        /// <summary>
        /// Stays null until the first read of ResourceManager. After that it holds the one manager
        /// that every property reuses.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The backing field of Culture. While it is null, lookups use the current UI culture of
        /// the calling thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Every member is static, so an instance gives access to nothing that the type name does
        /// not already give.
        /// </summary>
        internal RoutingResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built only on the first read; later reads return the same object.
                if (resourceMan == null)
                {
                    // The base name must equal the manifest name of the embedded resources.
                    // Lookups search only the assembly that defines this class. If the name does
                    // not match, the first lookup throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.RoutingResources", typeof(RoutingResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The field behind this property is static, so setting it changes the language for every
        /// caller in the process from the next read on. Lookups fall back from a specific culture
        /// to its parent and then to the neutral resources.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// This is the only path by which the properties read their text. It returns null when the
        /// key is found in no culture along the fallback chain, and it applies no formatting to the
        /// text it returns.
        /// </summary>
        private static string Get(string name)
        {
            return ResourceManager.GetString(name, resourceCulture);
        }

        /// <summary>
        /// The string literal is the resource key and must match the .resx entry exactly, case
        /// included. If it does not, this property reads null.
        /// </summary>
        internal static string OffsetPickCurvePrompt => Get("OffsetPickCurvePrompt");

        internal static string OffsetPickSectionEndPrompt => Get("OffsetPickSectionEndPrompt");

        /// <summary>
        /// This setting's button text, display name and icon name are three separate keys, so each
        /// can be translated, or left untranslated, on its own.
        /// </summary>
        internal static string QuickDimensionSettingsButtonText => Get("QuickDimensionSettingsButtonText");

        internal static string QuickDimensionSettingsDisplayName => Get("QuickDimensionSettingsDisplayName");

        /// <summary>
        /// Returns a name as text, not an image. How that name is turned into an icon is up to the
        /// caller.
        /// </summary>
        internal static string QuickDimensionSettingsIconName => Get("QuickDimensionSettingsIconName");

        internal static string AutoCouplingButtonText => Get("AutoCouplingButtonText");

        internal static string AutoCouplingDisplayName => Get("AutoCouplingDisplayName");

        /// <summary>
        /// Returned as stored. Nothing here checks that the text is a well-formed address.
        /// </summary>
        internal static string AutoCouplingHelpUrl => Get("AutoCouplingHelpUrl");

        internal static string AutoCouplingPickElementsPrompt => Get("AutoCouplingPickElementsPrompt");

        /// <summary>
        /// A message and its caption are separate keys. A translation that covers only one of them
        /// shows the other in the fallback language.
        /// </summary>
        internal static string AutoCouplingAlreadyCoupledMessage => Get("AutoCouplingAlreadyCoupledMessage");

        internal static string AutoCouplingAlreadyCoupledCaption => Get("AutoCouplingAlreadyCoupledCaption");

        internal static string AutoCouplingAbortedMessage => Get("AutoCouplingAbortedMessage");

        internal static string AutoCouplingFlaggedTraysMessage => Get("AutoCouplingFlaggedTraysMessage");

        internal static string AutoCouplingSkippedRunsMessage => Get("AutoCouplingSkippedRunsMessage");

        /// <summary>
        /// A prompt shared by no particular command name. Its key has no command prefix, unlike
        /// most keys around it.
        /// </summary>
        internal static string PickRunPointPrompt => Get("PickRunPointPrompt");

        internal static string PickSplitPointPrompt => Get("PickSplitPointPrompt");

        internal static string RunAlignmentSettingsButtonText => Get("RunAlignmentSettingsButtonText");

        internal static string RunAlignmentSettingsHelpUrl => Get("RunAlignmentSettingsHelpUrl");
    

        /// <summary>
        /// Two validation messages, returned as stored. The checks that decide when each one is
        /// shown are outside this class.
        /// </summary>
        internal static string SpacingInvalidValueMessage => Get("SpacingInvalidValueMessage");

        internal static string SpacingInvalidRoundingMessage => Get("SpacingInvalidRoundingMessage");
    

        internal static string PairBuilderBankSizeMismatchMessage => Get("PairBuilderBankSizeMismatchMessage");

        internal static string PairBuilderConnectingMessage => Get("PairBuilderConnectingMessage");

        internal static string PairBuilderConfirmDifferentReferenceMessage => Get("PairBuilderConfirmDifferentReferenceMessage");

        internal static string PairBuilderNoIntersectionMessage => Get("PairBuilderNoIntersectionMessage");

        internal static string PairBuilderNoElbowMessage => Get("PairBuilderNoElbowMessage");

        /// <summary>
        /// Get returns this text unfilled. Any placeholders in it are filled by the caller, so a
        /// translation must keep the same placeholders.
        /// </summary>
        internal static string PairBuilderElbowFailedFormat => Get("PairBuilderElbowFailedFormat");
    

        internal static string ConnectorJoinButtonText => Get("ConnectorJoinButtonText");

        internal static string ConnectorJoinDisplayName => Get("ConnectorJoinDisplayName");

        internal static string ConnectorJoinHelpUrl => Get("ConnectorJoinHelpUrl");

        internal static string ConnectorJoinPickElementsPrompt => Get("ConnectorJoinPickElementsPrompt");

        internal static string ConnectorJoinPickFirstPrompt => Get("ConnectorJoinPickFirstPrompt");

        internal static string ConnectorJoinPickSecondPrompt => Get("ConnectorJoinPickSecondPrompt");

        internal static string ConnectorJoinNoRunMessage => Get("ConnectorJoinNoRunMessage");

        internal static string ConnectorJoinNoTraceMessage => Get("ConnectorJoinNoTraceMessage");

        internal static string ConnectorJoinFailedMessage => Get("ConnectorJoinFailedMessage");

        /// <summary>
        /// A format text returned unfilled, like every key here whose name ends in Format.
        /// </summary>
        internal static string ConnectorJoinCommandFailedFormat => Get("ConnectorJoinCommandFailedFormat");

        internal static string ConnectorJoinNoPathMessage => Get("ConnectorJoinNoPathMessage");

        internal static string ConnectorJoinNoIntersectionMessage => Get("ConnectorJoinNoIntersectionMessage");

        internal static string ConnectorJoinConfirmMessage => Get("ConnectorJoinConfirmMessage");

        /// <summary>
        /// A key set separate from the ConnectorJoin set above. Changing the texts of one set
        /// leaves the other untouched.
        /// </summary>
        internal static string ConnectorJoin2ButtonText => Get("ConnectorJoin2ButtonText");

        internal static string ConnectorJoin2ToolTip => Get("ConnectorJoin2ToolTip");

        internal static string ConnectorJoin2CommandName => Get("ConnectorJoin2CommandName");

        internal static string ConnectorJoin2PickElementsPrompt => Get("ConnectorJoin2PickElementsPrompt");

        internal static string ConnectorJoin2SummaryFormat => Get("ConnectorJoin2SummaryFormat");
    

        internal static string TransitionMoveFailedMessage => Get("TransitionMoveFailedMessage");

        internal static string TransitionMoveFailedCaption => Get("TransitionMoveFailedCaption");

        internal static string TransitionPickConnectorPrompt => Get("TransitionPickConnectorPrompt");

        /// <summary>
        /// Two format texts, one for a message and one for a caption. Both are returned unfilled.
        /// </summary>
        internal static string TransitionPartIdFailedFormat => Get("TransitionPartIdFailedFormat");

        internal static string TransitionPartIdCaptionFormat => Get("TransitionPartIdCaptionFormat");

        internal static string TransitionNoConnectorMessage => Get("TransitionNoConnectorMessage");

        internal static string TransitionNoTransitionMessage => Get("TransitionNoTransitionMessage");

        internal static string TransitionNoTransitionCaption => Get("TransitionNoTransitionCaption");

        internal static string TransitionPickPointPrompt => Get("TransitionPickPointPrompt");
    

        /// <summary>
        /// Holds a category text and a long description among its keys, in addition to the prompts.
        /// </summary>
        internal static string ConnectorPairButtonText => Get("ConnectorPairButtonText");

        internal static string ConnectorPairLongDescription => Get("ConnectorPairLongDescription");

        internal static string ConnectorPairCategory => Get("ConnectorPairCategory");

        internal static string ConnectorPairPickElementsPrompt => Get("ConnectorPairPickElementsPrompt");

        internal static string ConnectorPairPickTargetPrompt => Get("ConnectorPairPickTargetPrompt");

        internal static string ConnectorPairPickNextPrompt => Get("ConnectorPairPickNextPrompt");
    

        /// <summary>
        /// The ConnectorLink set has two pairs of prompts: FirstPrompt and SecondPrompt, and
        /// PickElementsPrompt and PickSecondPrompt. Each of the four is its own key.
        /// </summary>
        internal static string ConnectorLinkButtonText => Get("ConnectorLinkButtonText");

        internal static string ConnectorLinkToolTip => Get("ConnectorLinkToolTip");

        internal static string ConnectorLinkCommandName => Get("ConnectorLinkCommandName");

        internal static string ConnectorLinkFirstPrompt => Get("ConnectorLinkFirstPrompt");

        internal static string ConnectorLinkSecondPrompt => Get("ConnectorLinkSecondPrompt");

        internal static string ConnectorLinkNoPathMessage => Get("ConnectorLinkNoPathMessage");

        internal static string ConnectorLinkNoConnectorMessage => Get("ConnectorLinkNoConnectorMessage");

        internal static string ConnectorLinkCountMismatchMessage => Get("ConnectorLinkCountMismatchMessage");

        internal static string ConnectorLinkPickElementsPrompt => Get("ConnectorLinkPickElementsPrompt");

        internal static string ConnectorLinkPickSecondPrompt => Get("ConnectorLinkPickSecondPrompt");

        internal static string ConnectorLinkConfirmTransitionMessage => Get("ConnectorLinkConfirmTransitionMessage");

        internal static string ConnectorLinkConfirmTransitionCaption => Get("ConnectorLinkConfirmTransitionCaption");

        internal static string ConnectorLinkTransactionFailedFormat => Get("ConnectorLinkTransactionFailedFormat");

        /// <summary>
        /// The notice message and the notice title are separate keys.
        /// </summary>
        internal static string TrimExtendButtonText => Get("TrimExtendButtonText");

        internal static string TrimExtendLongDescription => Get("TrimExtendLongDescription");

        internal static string TrimExtendNoticeMessage => Get("TrimExtendNoticeMessage");

        internal static string TrimExtendNoticeTitle => Get("TrimExtendNoticeTitle");

        internal static string TrimExtendStartConnectorPrompt => Get("TrimExtendStartConnectorPrompt");

        internal static string TrimExtendEndConnectorPrompt => Get("TrimExtendEndConnectorPrompt");

        internal static string TrimExtendStartElementsPrompt => Get("TrimExtendStartElementsPrompt");

        internal static string TrimExtendEndElementsPrompt => Get("TrimExtendEndElementsPrompt");

        /// <summary>
        /// Keys of the ConnectorSelection2 set appear further down at two separate places. The
        /// order of the properties has no effect on lookups.
        /// </summary>
        internal static string ConnectorSelectionButtonText => Get("ConnectorSelectionButtonText");

        internal static string ConnectorSelectionDisplayName => Get("ConnectorSelectionDisplayName");

        internal static string ConnectorSelectionHelpUrl => Get("ConnectorSelectionHelpUrl");

        internal static string ConnectorSelectionPickConnectorPrompt => Get("ConnectorSelectionPickConnectorPrompt");

        internal static string ConnectorSelectionPickElementsPrompt => Get("ConnectorSelectionPickElementsPrompt");

        internal static string FabricationConnectButtonText => Get("FabricationConnectButtonText");

        internal static string FabricationConnectDisplayName => Get("FabricationConnectDisplayName");

        internal static string FabricationConnectSourcePrompt => Get("FabricationConnectSourcePrompt");

        internal static string FabricationConnectTargetPrompt => Get("FabricationConnectTargetPrompt");

        internal static string OffsetAngleNoElementMessage => Get("OffsetAngleNoElementMessage");

        internal static string OffsetAngleFailedMessage => Get("OffsetAngleFailedMessage");
    

        internal static string AlignmentFailedMessage => Get("AlignmentFailedMessage");

        internal static string AlignmentIncompleteMessage => Get("AlignmentIncompleteMessage");

        /// <summary>
        /// Belongs with ConnectorSelection2ButtonText and ConnectorSelection2HelpUrl further down,
        /// not with the ConnectorSelection set above it.
        /// </summary>
        internal static string ConnectorSelection2DisplayName => Get("ConnectorSelection2DisplayName");

        internal static string AngleSelectionButtonText => Get("AngleSelectionButtonText");

        internal static string AngleSelectionDisplayName => Get("AngleSelectionDisplayName");

        internal static string AngleSelectionHelpUrl => Get("AngleSelectionHelpUrl");

        internal static string AncillaryUsageButtonText => Get("AncillaryUsageButtonText");

        internal static string AncillaryUsageDisplayName => Get("AncillaryUsageDisplayName");

        internal static string AncillaryUsagePickPrompt => Get("AncillaryUsagePickPrompt");

        /// <summary>
        /// Three column headings, one key each, so each heading can be translated on its own.
        /// </summary>
        internal static string AncillaryUsagePartColumn => Get("AncillaryUsagePartColumn");

        internal static string AncillaryUsageElementIdColumn => Get("AncillaryUsageElementIdColumn");

        internal static string AncillaryUsageProductColumn => Get("AncillaryUsageProductColumn");

        internal static string AncillaryUsageNoRowsMessage => Get("AncillaryUsageNoRowsMessage");

        /// <summary>
        /// Two format texts, returned unfilled for the caller to fill.
        /// </summary>
        internal static string AncillaryUsageInfoFormat => Get("AncillaryUsageInfoFormat");

        internal static string AncillaryUsageSelectedFormat => Get("AncillaryUsageSelectedFormat");

        internal static string ParallelGridsMisalignedMessage => Get("ParallelGridsMisalignedMessage");

        internal static string OffsetDisplayValueFormat => Get("OffsetDisplayValueFormat");

        internal static string OffsetAngleRangeMessage => Get("OffsetAngleRangeMessage");

        internal static string OffsetValueRequiredMessage => Get("OffsetValueRequiredMessage");

        /// <summary>
        /// Seven status texts, one key each. This class holds no mapping from a run's outcome to
        /// these texts.
        /// </summary>
        internal static string RunStatusSuccess => Get("RunStatusSuccess");

        internal static string RunStatusConfigError => Get("RunStatusConfigError");

        internal static string RunStatusMissingFamily => Get("RunStatusMissingFamily");

        internal static string RunStatusThrown => Get("RunStatusThrown");

        internal static string RunStatusTryDifferentAngle => Get("RunStatusTryDifferentAngle");

        internal static string RunStatusRunOutOfAngle => Get("RunStatusRunOutOfAngle");

        internal static string RunStatusOtherFailure => Get("RunStatusOtherFailure");

        /// <summary>
        /// OffsetMepClassName is read from resources like any other text, so its value can differ
        /// by culture.
        /// </summary>
        internal static string OffsetMepButtonText => Get("OffsetMepButtonText");

        internal static string OffsetMepToolTip => Get("OffsetMepToolTip");

        internal static string OffsetMepClassName => Get("OffsetMepClassName");

        internal static string ConnectorSelection2ButtonText => Get("ConnectorSelection2ButtonText");

        internal static string ConnectorSelection2HelpUrl => Get("ConnectorSelection2HelpUrl");

        /// <summary>
        /// A message text returned as stored, with no formatting applied.
        /// </summary>
        internal static string CornerPointNotNearEndMessage => Get("CornerPointNotNearEndMessage");

        /// <summary>
        /// The QuickDimension keys are separate from the QuickDimensionSettings keys above, so the
        /// two sets are translated independently.
        /// </summary>
        internal static string QuickDimensionButtonText => Get("QuickDimensionButtonText");

        internal static string QuickDimensionHelpUrl => Get("QuickDimensionHelpUrl");

        internal static string QuickDimensionIconName => Get("QuickDimensionIconName");

        internal static string QuickDimensionPickElementsPrompt => Get("QuickDimensionPickElementsPrompt");

        internal static string QuickDimensionPickLocationPrompt => Get("QuickDimensionPickLocationPrompt");

        internal static string AlignmentButtonText => Get("AlignmentButtonText");

        internal static string AlignmentHelpUrl => Get("AlignmentHelpUrl");

        internal static string AlignmentIconName => Get("AlignmentIconName");

        internal static string AlignmentPickReferencePrompt => Get("AlignmentPickReferencePrompt");

        internal static string AlignmentPickRunsPrompt => Get("AlignmentPickRunsPrompt");

        /// <summary>
        /// The last key of the Alignment prompts. Like every property here, it has no setter and
        /// reads its text afresh on each access.
        /// </summary>
        internal static string AlignmentPickEdgePrompt => Get("AlignmentPickEdgePrompt");

        /// <summary>
        /// Shown when a picked run cannot be read or does not run parallel to the reference run.
        /// </summary>
        internal static string AlignmentNotParallelMessage => Get("AlignmentNotParallelMessage");
    }
}

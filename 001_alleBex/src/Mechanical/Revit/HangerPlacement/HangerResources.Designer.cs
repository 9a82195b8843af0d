using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace alleBex.Mechanical.Revit.HangerPlacement;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
internal sealed class HangerResources
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal HangerResources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceManager == null)
            {
                ResourceManager resourceManager = new ResourceManager("alleBex.Mechanical.Revit.HangerPlacement.HangerResources", typeof(HangerResources).Assembly);
                HangerResources.resourceManager = resourceManager;
            }
            return resourceManager;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
        set
        {
            resourceCulture = value;
        }
    }

    internal static string ConfigurationCatchAllValueText => ResourceManager.GetString("ConfigurationCatchAllValueText", resourceCulture);

    internal static string ConfigurationConduitOnBottomFamilyName => ResourceManager.GetString("ConfigurationConduitOnBottomFamilyName", resourceCulture);

    internal static string ConfigurationConduitOnTopFamilyName => ResourceManager.GetString("ConfigurationConduitOnTopFamilyName", resourceCulture);

    internal static string ConfigurationMultipleDefinitionsError => ResourceManager.GetString("ConfigurationMultipleDefinitionsError", resourceCulture);

    internal static string ConfigurationMustBeBetween0And1Error => ResourceManager.GetString("ConfigurationMustBeBetween0And1Error", resourceCulture);

    internal static string ConfigurationServicesGeneralError => ResourceManager.GetString("ConfigurationServicesGeneralError", resourceCulture);

    internal static string ConfigurationServicesNotFoundWarningFooterText => ResourceManager.GetString("ConfigurationServicesNotFoundWarningFooterText", resourceCulture);

    internal static string ConfigurationServicesNotFoundWarningHeaderText => ResourceManager.GetString("ConfigurationServicesNotFoundWarningHeaderText", resourceCulture);

    internal static string ConfigurationServicesNotFoundWarningTitle => ResourceManager.GetString("ConfigurationServicesNotFoundWarningTitle", resourceCulture);

    internal static string CutType => ResourceManager.GetString("CutType", resourceCulture);

    internal static string HangerPlacementErrorNotice => ResourceManager.GetString("HangerPlacementErrorNotice", resourceCulture);

    internal static string HighlightClashesLegacyDeprecatedNotice => ResourceManager.GetString("HighlightClashesLegacyDeprecatedNotice", resourceCulture);

    internal static string MultiServicePlacementNonFabConfirmationPrompt => ResourceManager.GetString("MultiServicePlacementNonFabConfirmationPrompt", resourceCulture);

    internal static string MultiServicePlacementNonFabConfirmationTitle => ResourceManager.GetString("MultiServicePlacementNonFabConfirmationTitle", resourceCulture);

    internal static string MultiServiceSelectHangersPrompt => ResourceManager.GetString("MultiServiceSelectHangersPrompt", resourceCulture);

    internal static string PlacementContinueOnInvalidConfirmationPrompt => ResourceManager.GetString("PlacementContinueOnInvalidConfirmationPrompt", resourceCulture);

    internal static string PlacementContinueOnNoRulesConfirmationPrompt => ResourceManager.GetString("PlacementContinueOnNoRulesConfirmationPrompt", resourceCulture);

    internal static string PlacementMissingRodConfigurationWarning => ResourceManager.GetString("PlacementMissingRodConfigurationWarning", resourceCulture);

    internal static string PlacementMissingRodConfigurationWarningTitle => ResourceManager.GetString("PlacementMissingRodConfigurationWarningTitle", resourceCulture);

    internal static string PlacementMissingServiceError => ResourceManager.GetString("PlacementMissingServiceError", resourceCulture);

    internal static string PlacementNoFabPartsSelectedNotice => ResourceManager.GetString("PlacementNoFabPartsSelectedNotice", resourceCulture);

    internal static string PlacementPartSelectionPrompt => ResourceManager.GetString("PlacementPartSelectionPrompt", resourceCulture);

    internal static string PlacementProgressDescriptionText => ResourceManager.GetString("PlacementProgressDescriptionText", resourceCulture);

    internal static string RodAdjustmentDesiredLengthBelowZeroError => ResourceManager.GetString("RodAdjustmentDesiredLengthBelowZeroError", resourceCulture);

    internal static string RodEmbedAttachFailureFileHeader => ResourceManager.GetString("RodEmbedAttachFailureFileHeader", resourceCulture);

    internal static string RodEmbedAttachFailureFileName => ResourceManager.GetString("RodEmbedAttachFailureFileName", resourceCulture);

    internal static string RodEmbedAttachPrintConfirmationPrompt => ResourceManager.GetString("RodEmbedAttachPrintConfirmationPrompt", resourceCulture);

    internal static string RodEmbedAttachPrintConfirmationTitle => ResourceManager.GetString("RodEmbedAttachPrintConfirmationTitle", resourceCulture);

    internal static string RodEmbedFamilyLoadError => ResourceManager.GetString("RodEmbedFamilyLoadError", resourceCulture);

    internal static string RodEmbedLoadRodsProgressText => ResourceManager.GetString("RodEmbedLoadRodsProgressText", resourceCulture);

    internal static string RodEmbedLockSectionDeleteProgressText => ResourceManager.GetString("RodEmbedLockSectionDeleteProgressText", resourceCulture);

    internal static string RodEmbedLockSectionProgressText => ResourceManager.GetString("RodEmbedLockSectionProgressText", resourceCulture);

    internal static string RodEmbedPlacingProgressTitle => ResourceManager.GetString("RodEmbedPlacingProgressTitle", resourceCulture);

    internal static string RodEmbedSelectionPrompt => ResourceManager.GetString("RodEmbedSelectionPrompt", resourceCulture);

    internal static string RodEmbedsPlacingProgressText => ResourceManager.GetString("RodEmbedsPlacingProgressText", resourceCulture);

    internal static string Thickness => ResourceManager.GetString("Thickness", resourceCulture);

    internal static string WithInsulation => ResourceManager.GetString("WithInsulation", resourceCulture);
}

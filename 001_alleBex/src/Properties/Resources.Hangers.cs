namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the hanger commands: hanger and rod embed placement, seismic supports, point
    /// loads and the hanger configurations.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string FamiliesNotLoadedCaption => GetString(nameof(FamiliesNotLoadedCaption));

        internal static string HangerConfigurationButtonText => GetString(nameof(HangerConfigurationButtonText));

        internal static string HangerConfigurationDisplayNameFormat => GetString(nameof(HangerConfigurationDisplayNameFormat));

        internal static string HangerSettingsButtonText => GetString(nameof(HangerSettingsButtonText));

        internal static string HangerSettingsDisplayName => GetString(nameof(HangerSettingsDisplayName));

        internal static string MissingFamiliesCaption => GetString(nameof(MissingFamiliesCaption));

        internal static string PartHangerDisplayName => GetString(nameof(PartHangerDisplayName));

        internal static string RodEmbedPlacementButtonText => GetString(nameof(RodEmbedPlacementButtonText));
    }
}

/*
 * Adds the hanger placement screen's texts to Properties.Resources. Each is read by its own
 * property name through GetString, so a missing key yields an empty string.
 */
namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts of the hanger placement screen.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// The underscore names are the exact resource keys, so renaming a property breaks its
        /// lookup.
        /// </summary>
        internal static string MultiRunActionModes_Single => GetString(nameof(MultiRunActionModes_Single));

        internal static string MultiRunActionModes_Multiple => GetString(nameof(MultiRunActionModes_Multiple));

        internal static string MultiRunActionModes_Continuous => GetString(nameof(MultiRunActionModes_Continuous));

        internal static string LinkedModelLookUpEditNullText => GetString(nameof(LinkedModelLookUpEditNullText));

        internal static string HangerPlacementNoProfilesMessage => GetString(nameof(HangerPlacementNoProfilesMessage));

        internal static string HangerPlacementStructureAttachmentRequiredMessage => GetString(nameof(HangerPlacementStructureAttachmentRequiredMessage));
    }
}

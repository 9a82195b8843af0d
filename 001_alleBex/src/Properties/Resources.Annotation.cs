/*
 * Every property reads its text through GetString on each access, passing its own name as the key
 * by way of nameof. Nothing is cached in this part of the class, so each read goes back to the
 * resource lookup. Renaming a property silently makes it read a different entry, and that entry
 * may not exist.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of annotation: the tag commands and user tags, tag placement, the title block
    /// sheets the annotation builders make and the spool sheet annotations.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// The Agf keys mix Agf_, Agf and AGF casing. Each property name must match its key letter
        /// for letter, so making the casing uniform would point these properties at other entries.
        /// </summary>
        internal static string Agf_Coordination => GetString(nameof(Agf_Coordination));

        internal static string Agf_Leaders => GetString(nameof(Agf_Leaders));

        internal static string Agf_Quantity => GetString(nameof(Agf_Quantity));

        internal static string AGFADA => GetString(nameof(AGFADA));

        internal static string AgfCallOut => GetString(nameof(AgfCallOut));

        internal static string AgfCenterDuctInside => GetString(nameof(AgfCenterDuctInside));

        internal static string AgfCenterDuctOutside => GetString(nameof(AgfCenterDuctOutside));

        internal static string AgfDatafields => GetString(nameof(AgfDatafields));

        internal static string AgfLeftFacingDown => GetString(nameof(AgfLeftFacingDown));

        internal static string AgfLeftFacingUp => GetString(nameof(AgfLeftFacingUp));

        internal static string AGFLeftStart => GetString(nameof(AGFLeftStart));

        internal static string AgfMcs => GetString(nameof(AgfMcs));

        internal static string AgfNotesTxt => GetString(nameof(AgfNotesTxt));

        internal static string AGFRight => GetString(nameof(AGFRight));

        internal static string AgfRightFacingUp => GetString(nameof(AgfRightFacingUp));

        internal static string AGFRightStart => GetString(nameof(AGFRightStart));

        /// <summary>
        /// The properties are listed in alphabetical order of their keys. The order has no effect
        /// on lookup, so a new property can go anywhere, but keeping the order makes its key easy
        /// to find.
        /// </summary>
        internal static string AnnotationSettingsButtonText => GetString(nameof(AnnotationSettingsButtonText));

        internal static string AnnotationSettingsDisplayName => GetString(nameof(AnnotationSettingsDisplayName));

        internal static string CeilingTagsButtonText => GetString(nameof(CeilingTagsButtonText));

        internal static string ContinuationTagFamilyNotFound => GetString(nameof(ContinuationTagFamilyNotFound));

        internal static string DuctInlineDeviceTagsButtonText => GetString(nameof(DuctInlineDeviceTagsButtonText));

        internal static string DuctInsulationTagsButtonText => GetString(nameof(DuctInsulationTagsButtonText));

        internal static string DuctLiningTagsButtonText => GetString(nameof(DuctLiningTagsButtonText));

        internal static string DuctTagsButtonText => GetString(nameof(DuctTagsButtonText));

        internal static string ElbowTagsButtonText => GetString(nameof(ElbowTagsButtonText));

        /// <summary>
        /// A Format entry is returned just as stored, in the same way as every other entry here.
        /// Any filling in of values is left to the caller.
        /// </summary>
        internal static string PlacementErrorSourceFormat => GetString(nameof(PlacementErrorSourceFormat));

        internal static string RequiredFieldFormat => GetString(nameof(RequiredFieldFormat));

        internal static string SheetDisplayTitleFormat => GetString(nameof(SheetDisplayTitleFormat));

        internal static string SpotSlopeFamilyNotFound => GetString(nameof(SpotSlopeFamilyNotFound));

        internal static string TagCommandButtonText => GetString(nameof(TagCommandButtonText));

        internal static string TagElementMessageFormat => GetString(nameof(TagElementMessageFormat));

        internal static string TagFamilyNotFoundFormat => GetString(nameof(TagFamilyNotFoundFormat));

        internal static string TitleBlockFamilyNotFoundFormat => GetString(nameof(TitleBlockFamilyNotFoundFormat));

        internal static string TitleBlockProblemsCaption => GetString(nameof(TitleBlockProblemsCaption));

        internal static string TitleBlockProblemsMessage => GetString(nameof(TitleBlockProblemsMessage));

        /// <summary>
        /// One transaction name entry serves the whole of annotation. A change to its text reaches
        /// every caller that reads this property.
        /// </summary>
        internal static string TransactionNameFormat => GetString(nameof(TransactionNameFormat));

        internal static string UserTagsSettingsButtonText => GetString(nameof(UserTagsSettingsButtonText));

        internal static string UserTagsSettingsDisplayName => GetString(nameof(UserTagsSettingsDisplayName));

        /// <summary>
        /// The viewport family name is a resource entry like the messages, so it can be changed in
        /// the resources without touching code.
        /// </summary>
        internal static string ViewportFamilyName => GetString(nameof(ViewportFamilyName));

        internal static string ViewportTypeNotFound => GetString(nameof(ViewportTypeNotFound));
    }
}

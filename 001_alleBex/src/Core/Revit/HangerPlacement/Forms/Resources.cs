/*
 * Gives the hanger placement screens their texts, read by name from an embedded resource table
 * through one ResourceManager that is created on first use. Each text property asks for the
 * resource of its own name in Culture. A name with no resource gives an empty string, and an enum
 * option with no text of its own shows its member's name instead.
 */
using System;
using System.Globalization;
using System.Resources;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// The texts of the hanger placement screens, read by name from the embedded resources.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Created by the first read of ResourceManager and kept for every later lookup.
        /// </summary>
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.HangerPlacement.Forms.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Null means the current UI culture, since ResourceManager.GetString treats a null culture
        /// that way.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            // A name with no resource turns from null into an empty string, so callers such as
            // GetOptionText need to test for only one case.
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        /// <summary>
        /// The text shown for an option of a list: the resource named after its type and member
        /// (for example TrapezeHangerStrutSize_Size_7_8), or the member's name when there is none.
        /// </summary>
        internal static string GetOptionText(Enum value)
        {
            // For example, TrapezeHangerStrutSize.Size_7_8 is looked up as
            // TrapezeHangerStrutSize_Size_7_8, because the value's ToString gives its member name.
            string text = GetString(value.GetType().Name + "_" + value);
            // An empty resource text counts as missing as well, so the member name is shown
            // instead.
            return string.IsNullOrEmpty(text) ? value.ToString() : text;
        }

        /// <summary>
        /// Each property below reads the resource named after itself through nameof, so renaming a
        /// property changes which resource it reads.
        /// </summary>
        internal static string ConfigurationFormBase_AreYouSureYouWantToDelete => GetString(nameof(ConfigurationFormBase_AreYouSureYouWantToDelete));

        internal static string ConfigurationFormBase_InputProfileName => GetString(nameof(ConfigurationFormBase_InputProfileName));

        internal static string ConfigurationForm_SelectProfileName => GetString(nameof(ConfigurationForm_SelectProfileName));

        internal static string ConfigurationFormBase_InputProfileCopyName => GetString(nameof(ConfigurationFormBase_InputProfileCopyName));

        internal static string ConfigurationFormBase_EnterProfileName => GetString(nameof(ConfigurationFormBase_EnterProfileName));

        internal static string NameIsAlreadyInUse => GetString(nameof(NameIsAlreadyInUse));

        internal static string FromUnionRangeMessage => GetString(nameof(FromUnionRangeMessage));

        internal static string HangerTypeRequiredMessage => GetString(nameof(HangerTypeRequiredMessage));

        internal static string SeismicCategoryParameterName => GetString(nameof(SeismicCategoryParameterName));

        internal static string SupportAttachedToCenterOfRod => GetString(nameof(SupportAttachedToCenterOfRod));

        internal static string SupportAttachedToBottomOfStrut => GetString(nameof(SupportAttachedToBottomOfStrut));

        internal static string Angle1ToolTipTitle => GetString(nameof(Angle1ToolTipTitle));

        internal static string Angle1ToolTipText => GetString(nameof(Angle1ToolTipText));

        internal static string Angle2ToolTipTitle => GetString(nameof(Angle2ToolTipTitle));

        internal static string Angle2ToolTipText => GetString(nameof(Angle2ToolTipText));

        internal static string LoadDefaultFamiliesTransactionName => GetString(nameof(LoadDefaultFamiliesTransactionName));
    }
}

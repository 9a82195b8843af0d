/*
 * Supplies the sheet set printing texts by looking each key up in one resource manager, made on
 * first use, under the culture held in Culture. Each getter passes a fixed key to GetString and
 * returns what the resources hold for it.
 */
namespace alleBex.Localisation
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of sheet set printing: the sheet set name prompt, the replace questions and the
    /// notices, read from the add-in's resources (Common.resx).
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// Null until ResourceManager is first read; it then holds the one manager every later
        /// lookup reuses.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// Builds the manager for the embedded base name in this assembly on the first read and
        /// keeps it in the field.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Localisation.Common", typeof(Common).Assembly));

        /// <summary>
        /// While null, ResourceManager.GetString looks keys up under the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // A key the resources do not hold, for the culture or its fallbacks, gives null rather
            // than an empty string.
            return ResourceManager.GetString(name, Culture);
        }

        internal static string GetSheetNoPrintableSheetNoPrintableShet_Text() => GetString("SheetNoPrintableSheet");

        internal static string Get_SheetSetAlreadyExists_Text() => GetString("SheetSetAlreadyExists");

        internal static string Get_ReplaceSheetSetCaption_Text() => GetString("ReplaceSheetSetCaption");

        internal static string Get_ReplaceSheetSet_Text() => GetString("ReplaceSheetSet");

        internal static string Get_KeepSheetSet_Text() => GetString("KeepSheetSet");

        internal static string Get_ConfirmReplaceSheetSetCaption_Text() => GetString("ConfirmReplaceSheetSetCaption");

        internal static string Get_ConfirmReplaceSheetSet_Text() => GetString("ConfirmReplaceSheetSet");

        internal static string Get_CancelReplaceSheetSet_Text() => GetString("CancelReplaceSheetSet");

        internal static string Get_SheetSetSaved_Text() => GetString("SheetSetSaved");

        internal static string Get_EnterSheetSetName_Text() => GetString("EnterSheetSetName");

        internal static string Get_SaveSheetSet_Text() => GetString("SaveSheetSet");

        internal static string Get_SheetSetNameRequired_Text() => GetString("SheetSetNameRequired");
    }
}

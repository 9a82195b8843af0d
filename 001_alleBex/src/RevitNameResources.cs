/*
 * Serves the display strings for the lookup tables by reading them one key at a time from the
 * add-in's embedded resources through one ResourceManager, which is created lazily. Each static
 * property passes its own name as the key to GetString. GetString asks the shared manager for that
 * key in the culture held by Culture. Nothing is cached at this level, so every read is a fresh
 * lookup, and a change to Culture applies from the next read on. The properties come in numbered
 * runs, one run per table, and share no state other than the manager and the culture.
 */
namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The display names that the static constructor of RevitExtensions2 puts in its lookup
    /// tables: one string for each entry, named for its table and its place in it (the keys
    /// themselves are hidden data), read from the add-in's resources (RevitNameResources.resx).
    /// </summary>
    internal static class RevitNameResources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read. After that it keeps the same manager for
        /// the life of the process, so every property shares one manager and its loaded resource
        /// sets.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The base name must equal the manifest name of the embedded resources, which is the
        /// namespace plus the file stem. If they differ, the first lookup throws
        /// MissingManifestResourceException instead of returning null. Resources are searched only
        /// in the assembly that defines this class, so moving the .resx into another project breaks
        /// every property at once.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.RevitNameResources", typeof(RevitNameResources).Assembly));

        /// <summary>
        /// Null by default, and then ResourceManager uses the current UI culture of the calling
        /// thread. Setting it pins every later lookup to one culture, with the usual fallback from
        /// a specific culture to its parent and then to the neutral resources. Because the property
        /// is static, a change affects every caller in the process.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// This is the only path by which the properties read their text. GetString returns null
        /// when the key is found in no culture along the fallback chain, so a misspelt or missing
        /// key shows up as a null display name rather than as an exception.
        /// </summary>
        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// First entry of the four-entry ACADVersionName run. The string literal, not the property
        /// name, is the resource key. The lookup is case-sensitive, so the literal must match the
        /// .resx entry letter for letter. If a property is renamed and its literal is left alone,
        /// it still works. If the literal is changed and no key matches it, the property reads
        /// null.
        /// </summary>
        internal static string ACADVersionName1 => GetString("ACADVersionName1");

        internal static string ACADVersionName2 => GetString("ACADVersionName2");

        internal static string ACADVersionName3 => GetString("ACADVersionName3");

        internal static string ACADVersionName4 => GetString("ACADVersionName4");

        /// <summary>
        /// A run of two entries, Name1 and Name2. Numbering starts at 1 in every run in this class
        /// and has no gaps, so the highest suffix equals the size of the run.
        /// </summary>
        internal static string ACAObjectPreferenceName1 => GetString("ACAObjectPreferenceName1");

        internal static string ACAObjectPreferenceName2 => GetString("ACAObjectPreferenceName2");

        /// <summary>
        /// A nine-entry run, Name1 to Name9. Each entry is its own resource key, so a translation
        /// can leave one entry out; that entry then falls back to the neutral resources while the
        /// rest stay localized.
        /// </summary>
        internal static string AssemblyDetailViewOrientationName1 => GetString("AssemblyDetailViewOrientationName1");

        internal static string AssemblyDetailViewOrientationName2 => GetString("AssemblyDetailViewOrientationName2");

        internal static string AssemblyDetailViewOrientationName3 => GetString("AssemblyDetailViewOrientationName3");

        internal static string AssemblyDetailViewOrientationName4 => GetString("AssemblyDetailViewOrientationName4");

        internal static string AssemblyDetailViewOrientationName5 => GetString("AssemblyDetailViewOrientationName5");

        internal static string AssemblyDetailViewOrientationName6 => GetString("AssemblyDetailViewOrientationName6");

        internal static string AssemblyDetailViewOrientationName7 => GetString("AssemblyDetailViewOrientationName7");

        internal static string AssemblyDetailViewOrientationName8 => GetString("AssemblyDetailViewOrientationName8");

        internal static string AssemblyDetailViewOrientationName9 => GetString("AssemblyDetailViewOrientationName9");

        /// <summary>
        /// A three-entry run.
        /// </summary>
        internal static string ColorDepthTypeName1 => GetString("ColorDepthTypeName1");

        internal static string ColorDepthTypeName2 => GetString("ColorDepthTypeName2");

        internal static string ColorDepthTypeName3 => GetString("ColorDepthTypeName3");

        /// <summary>
        /// A four-entry run, DWFImageQualityName1 to DWFImageQualityName4.
        /// </summary>
        internal static string DWFImageQualityName1 => GetString("DWFImageQualityName1");

        internal static string DWFImageQualityName2 => GetString("DWFImageQualityName2");

        internal static string DWFImageQualityName3 => GetString("DWFImageQualityName3");

        internal static string DWFImageQualityName4 => GetString("DWFImageQualityName4");

        /// <summary>
        /// A three-entry run. Its keys share only the Export prefix with the ExportPaperFormat and
        /// ExportUnit runs that follow; the three are independent sets of keys.
        /// </summary>
        internal static string ExportColorModeName1 => GetString("ExportColorModeName1");

        internal static string ExportColorModeName2 => GetString("ExportColorModeName2");

        internal static string ExportColorModeName3 => GetString("ExportColorModeName3");

        /// <summary>
        /// A 23-entry run, Name1 to Name23. To add a 24th entry, three things must agree: a new
        /// .resx key, a new property here carrying that key as its literal, and the caller that
        /// places the entry in its table.
        /// </summary>
        internal static string ExportPaperFormatName1 => GetString("ExportPaperFormatName1");

        internal static string ExportPaperFormatName2 => GetString("ExportPaperFormatName2");

        internal static string ExportPaperFormatName3 => GetString("ExportPaperFormatName3");

        internal static string ExportPaperFormatName4 => GetString("ExportPaperFormatName4");

        internal static string ExportPaperFormatName5 => GetString("ExportPaperFormatName5");

        internal static string ExportPaperFormatName6 => GetString("ExportPaperFormatName6");

        internal static string ExportPaperFormatName7 => GetString("ExportPaperFormatName7");

        internal static string ExportPaperFormatName8 => GetString("ExportPaperFormatName8");

        internal static string ExportPaperFormatName9 => GetString("ExportPaperFormatName9");

        internal static string ExportPaperFormatName10 => GetString("ExportPaperFormatName10");

        internal static string ExportPaperFormatName11 => GetString("ExportPaperFormatName11");

        internal static string ExportPaperFormatName12 => GetString("ExportPaperFormatName12");

        internal static string ExportPaperFormatName13 => GetString("ExportPaperFormatName13");

        internal static string ExportPaperFormatName14 => GetString("ExportPaperFormatName14");

        internal static string ExportPaperFormatName15 => GetString("ExportPaperFormatName15");

        internal static string ExportPaperFormatName16 => GetString("ExportPaperFormatName16");

        internal static string ExportPaperFormatName17 => GetString("ExportPaperFormatName17");

        internal static string ExportPaperFormatName18 => GetString("ExportPaperFormatName18");

        internal static string ExportPaperFormatName19 => GetString("ExportPaperFormatName19");

        internal static string ExportPaperFormatName20 => GetString("ExportPaperFormatName20");

        internal static string ExportPaperFormatName21 => GetString("ExportPaperFormatName21");

        internal static string ExportPaperFormatName22 => GetString("ExportPaperFormatName22");

        internal static string ExportPaperFormatName23 => GetString("ExportPaperFormatName23");

        /// <summary>
        /// A six-entry run, ExportUnitName1 to ExportUnitName6.
        /// </summary>
        internal static string ExportUnitName1 => GetString("ExportUnitName1");

        internal static string ExportUnitName2 => GetString("ExportUnitName2");

        internal static string ExportUnitName3 => GetString("ExportUnitName3");

        internal static string ExportUnitName4 => GetString("ExportUnitName4");

        internal static string ExportUnitName5 => GetString("ExportUnitName5");

        internal static string ExportUnitName6 => GetString("ExportUnitName6");

        /// <summary>
        /// An eleven-entry run. The suffixes are not zero-padded, so a text-sorted listing of the
        /// .resx places Name10 and Name11 between Name1 and Name2. The lookup itself goes by exact
        /// key and is unaffected by that order.
        /// </summary>
        internal static string IFCVersionName1 => GetString("IFCVersionName1");

        internal static string IFCVersionName2 => GetString("IFCVersionName2");

        internal static string IFCVersionName3 => GetString("IFCVersionName3");

        internal static string IFCVersionName4 => GetString("IFCVersionName4");

        internal static string IFCVersionName5 => GetString("IFCVersionName5");

        internal static string IFCVersionName6 => GetString("IFCVersionName6");

        internal static string IFCVersionName7 => GetString("IFCVersionName7");

        internal static string IFCVersionName8 => GetString("IFCVersionName8");

        internal static string IFCVersionName9 => GetString("IFCVersionName9");

        internal static string IFCVersionName10 => GetString("IFCVersionName10");

        internal static string IFCVersionName11 => GetString("IFCVersionName11");

        /// <summary>
        /// A five-entry run, LayerMappingName1 to LayerMappingName5.
        /// </summary>
        internal static string LayerMappingName1 => GetString("LayerMappingName1");

        internal static string LayerMappingName2 => GetString("LayerMappingName2");

        internal static string LayerMappingName3 => GetString("LayerMappingName3");

        internal static string LayerMappingName4 => GetString("LayerMappingName4");

        internal static string LayerMappingName5 => GetString("LayerMappingName5");

        /// <summary>
        /// A three-entry run, LineScalingName1 to LineScalingName3.
        /// </summary>
        internal static string LineScalingName1 => GetString("LineScalingName1");

        internal static string LineScalingName2 => GetString("LineScalingName2");

        internal static string LineScalingName3 => GetString("LineScalingName3");

        /// <summary>
        /// A two-entry run. It is separate from the three-entry NavisworksParameters run below,
        /// even though both share the Navisworks prefix.
        /// </summary>
        internal static string NavisworksCoordinatesName1 => GetString("NavisworksCoordinatesName1");

        internal static string NavisworksCoordinatesName2 => GetString("NavisworksCoordinatesName2");

        /// <summary>
        /// A three-entry run, NavisworksParametersName1 to NavisworksParametersName3.
        /// </summary>
        internal static string NavisworksParametersName1 => GetString("NavisworksParametersName1");

        internal static string NavisworksParametersName2 => GetString("NavisworksParametersName2");

        internal static string NavisworksParametersName3 => GetString("NavisworksParametersName3");

        /// <summary>
        /// A two-entry run, PageOrientationTypeName1 and PageOrientationTypeName2.
        /// </summary>
        internal static string PageOrientationTypeName1 => GetString("PageOrientationTypeName1");

        internal static string PageOrientationTypeName2 => GetString("PageOrientationTypeName2");

        /// <summary>
        /// A three-entry run, PropOverrideModeName1 to PropOverrideModeName3.
        /// </summary>
        internal static string PropOverrideModeName1 => GetString("PropOverrideModeName1");

        internal static string PropOverrideModeName2 => GetString("PropOverrideModeName2");

        internal static string PropOverrideModeName3 => GetString("PropOverrideModeName3");

        /// <summary>
        /// A four-entry run, RasterQualityTypeName1 to RasterQualityTypeName4.
        /// </summary>
        internal static string RasterQualityTypeName1 => GetString("RasterQualityTypeName1");

        internal static string RasterQualityTypeName2 => GetString("RasterQualityTypeName2");

        internal static string RasterQualityTypeName3 => GetString("RasterQualityTypeName3");

        internal static string RasterQualityTypeName4 => GetString("RasterQualityTypeName4");

        /// <summary>
        /// A two-entry run, SolidGeometryName1 and SolidGeometryName2.
        /// </summary>
        internal static string SolidGeometryName1 => GetString("SolidGeometryName1");

        internal static string SolidGeometryName2 => GetString("SolidGeometryName2");

        /// <summary>
        /// A two-entry run, TextTreatmentName1 and TextTreatmentName2.
        /// </summary>
        internal static string TextTreatmentName1 => GetString("TextTreatmentName1");

        internal static string TextTreatmentName2 => GetString("TextTreatmentName2");

        /// <summary>
        /// A 24-entry run, Name1 to Name24, the second longest in this class. The properties are
        /// written out one by one, with nothing generating or checking them, so the run size is
        /// only what is declared here.
        /// </summary>
        internal static string ViewTypeName1 => GetString("ViewTypeName1");

        internal static string ViewTypeName2 => GetString("ViewTypeName2");

        internal static string ViewTypeName3 => GetString("ViewTypeName3");

        internal static string ViewTypeName4 => GetString("ViewTypeName4");

        internal static string ViewTypeName5 => GetString("ViewTypeName5");

        internal static string ViewTypeName6 => GetString("ViewTypeName6");

        internal static string ViewTypeName7 => GetString("ViewTypeName7");

        internal static string ViewTypeName8 => GetString("ViewTypeName8");

        internal static string ViewTypeName9 => GetString("ViewTypeName9");

        internal static string ViewTypeName10 => GetString("ViewTypeName10");

        internal static string ViewTypeName11 => GetString("ViewTypeName11");

        internal static string ViewTypeName12 => GetString("ViewTypeName12");

        internal static string ViewTypeName13 => GetString("ViewTypeName13");

        internal static string ViewTypeName14 => GetString("ViewTypeName14");

        internal static string ViewTypeName15 => GetString("ViewTypeName15");

        internal static string ViewTypeName16 => GetString("ViewTypeName16");

        internal static string ViewTypeName17 => GetString("ViewTypeName17");

        internal static string ViewTypeName18 => GetString("ViewTypeName18");

        internal static string ViewTypeName19 => GetString("ViewTypeName19");

        internal static string ViewTypeName20 => GetString("ViewTypeName20");

        internal static string ViewTypeName21 => GetString("ViewTypeName21");

        internal static string ViewTypeName22 => GetString("ViewTypeName22");

        internal static string ViewTypeName23 => GetString("ViewTypeName23");

        internal static string ViewTypeName24 => GetString("ViewTypeName24");

        /// <summary>
        /// A four-entry run, PartCutTypeName1 to PartCutTypeName4.
        /// </summary>
        internal static string PartCutTypeName1 => GetString("PartCutTypeName1");

        internal static string PartCutTypeName2 => GetString("PartCutTypeName2");

        internal static string PartCutTypeName3 => GetString("PartCutTypeName3");

        internal static string PartCutTypeName4 => GetString("PartCutTypeName4");

        /// <summary>
        /// A thirteen-entry run, FabricationAncillaryTypeName1 to FabricationAncillaryTypeName13.
        /// </summary>
        internal static string FabricationAncillaryTypeName1 => GetString("FabricationAncillaryTypeName1");

        internal static string FabricationAncillaryTypeName2 => GetString("FabricationAncillaryTypeName2");

        internal static string FabricationAncillaryTypeName3 => GetString("FabricationAncillaryTypeName3");

        internal static string FabricationAncillaryTypeName4 => GetString("FabricationAncillaryTypeName4");

        internal static string FabricationAncillaryTypeName5 => GetString("FabricationAncillaryTypeName5");

        internal static string FabricationAncillaryTypeName6 => GetString("FabricationAncillaryTypeName6");

        internal static string FabricationAncillaryTypeName7 => GetString("FabricationAncillaryTypeName7");

        internal static string FabricationAncillaryTypeName8 => GetString("FabricationAncillaryTypeName8");

        internal static string FabricationAncillaryTypeName9 => GetString("FabricationAncillaryTypeName9");

        internal static string FabricationAncillaryTypeName10 => GetString("FabricationAncillaryTypeName10");

        internal static string FabricationAncillaryTypeName11 => GetString("FabricationAncillaryTypeName11");

        internal static string FabricationAncillaryTypeName12 => GetString("FabricationAncillaryTypeName12");

        internal static string FabricationAncillaryTypeName13 => GetString("FabricationAncillaryTypeName13");

        /// <summary>
        /// An eight-entry run. Its keys put Usage between FabricationAncillary and TypeName, so a
        /// text search for FabricationAncillaryTypeName does not find them.
        /// </summary>
        internal static string FabricationAncillaryUsageTypeName1 => GetString("FabricationAncillaryUsageTypeName1");

        internal static string FabricationAncillaryUsageTypeName2 => GetString("FabricationAncillaryUsageTypeName2");

        internal static string FabricationAncillaryUsageTypeName3 => GetString("FabricationAncillaryUsageTypeName3");

        internal static string FabricationAncillaryUsageTypeName4 => GetString("FabricationAncillaryUsageTypeName4");

        internal static string FabricationAncillaryUsageTypeName5 => GetString("FabricationAncillaryUsageTypeName5");

        internal static string FabricationAncillaryUsageTypeName6 => GetString("FabricationAncillaryUsageTypeName6");

        internal static string FabricationAncillaryUsageTypeName7 => GetString("FabricationAncillaryUsageTypeName7");

        internal static string FabricationAncillaryUsageTypeName8 => GetString("FabricationAncillaryUsageTypeName8");

        /// <summary>
        /// A 28-entry run, Name1 to Name28, the longest in this class.
        /// </summary>
        internal static string FabricationPartCompareTypeName1 => GetString("FabricationPartCompareTypeName1");

        internal static string FabricationPartCompareTypeName2 => GetString("FabricationPartCompareTypeName2");

        internal static string FabricationPartCompareTypeName3 => GetString("FabricationPartCompareTypeName3");

        internal static string FabricationPartCompareTypeName4 => GetString("FabricationPartCompareTypeName4");

        internal static string FabricationPartCompareTypeName5 => GetString("FabricationPartCompareTypeName5");

        internal static string FabricationPartCompareTypeName6 => GetString("FabricationPartCompareTypeName6");

        internal static string FabricationPartCompareTypeName7 => GetString("FabricationPartCompareTypeName7");

        internal static string FabricationPartCompareTypeName8 => GetString("FabricationPartCompareTypeName8");

        internal static string FabricationPartCompareTypeName9 => GetString("FabricationPartCompareTypeName9");

        internal static string FabricationPartCompareTypeName10 => GetString("FabricationPartCompareTypeName10");

        internal static string FabricationPartCompareTypeName11 => GetString("FabricationPartCompareTypeName11");

        internal static string FabricationPartCompareTypeName12 => GetString("FabricationPartCompareTypeName12");

        internal static string FabricationPartCompareTypeName13 => GetString("FabricationPartCompareTypeName13");

        internal static string FabricationPartCompareTypeName14 => GetString("FabricationPartCompareTypeName14");

        internal static string FabricationPartCompareTypeName15 => GetString("FabricationPartCompareTypeName15");

        internal static string FabricationPartCompareTypeName16 => GetString("FabricationPartCompareTypeName16");

        internal static string FabricationPartCompareTypeName17 => GetString("FabricationPartCompareTypeName17");

        internal static string FabricationPartCompareTypeName18 => GetString("FabricationPartCompareTypeName18");

        internal static string FabricationPartCompareTypeName19 => GetString("FabricationPartCompareTypeName19");

        internal static string FabricationPartCompareTypeName20 => GetString("FabricationPartCompareTypeName20");

        internal static string FabricationPartCompareTypeName21 => GetString("FabricationPartCompareTypeName21");

        internal static string FabricationPartCompareTypeName22 => GetString("FabricationPartCompareTypeName22");

        internal static string FabricationPartCompareTypeName23 => GetString("FabricationPartCompareTypeName23");

        internal static string FabricationPartCompareTypeName24 => GetString("FabricationPartCompareTypeName24");

        internal static string FabricationPartCompareTypeName25 => GetString("FabricationPartCompareTypeName25");

        internal static string FabricationPartCompareTypeName26 => GetString("FabricationPartCompareTypeName26");

        internal static string FabricationPartCompareTypeName27 => GetString("FabricationPartCompareTypeName27");

        internal static string FabricationPartCompareTypeName28 => GetString("FabricationPartCompareTypeName28");

        /// <summary>
        /// A fifteen-entry run, ScheduleFilterTypeName1 to ScheduleFilterTypeName15, and the last
        /// run in this class.
        /// </summary>
        internal static string ScheduleFilterTypeName1 => GetString("ScheduleFilterTypeName1");

        internal static string ScheduleFilterTypeName2 => GetString("ScheduleFilterTypeName2");

        internal static string ScheduleFilterTypeName3 => GetString("ScheduleFilterTypeName3");

        internal static string ScheduleFilterTypeName4 => GetString("ScheduleFilterTypeName4");

        internal static string ScheduleFilterTypeName5 => GetString("ScheduleFilterTypeName5");

        internal static string ScheduleFilterTypeName6 => GetString("ScheduleFilterTypeName6");

        internal static string ScheduleFilterTypeName7 => GetString("ScheduleFilterTypeName7");

        internal static string ScheduleFilterTypeName8 => GetString("ScheduleFilterTypeName8");

        internal static string ScheduleFilterTypeName9 => GetString("ScheduleFilterTypeName9");

        internal static string ScheduleFilterTypeName10 => GetString("ScheduleFilterTypeName10");

        internal static string ScheduleFilterTypeName11 => GetString("ScheduleFilterTypeName11");

        internal static string ScheduleFilterTypeName12 => GetString("ScheduleFilterTypeName12");

        internal static string ScheduleFilterTypeName13 => GetString("ScheduleFilterTypeName13");

        internal static string ScheduleFilterTypeName14 => GetString("ScheduleFilterTypeName14");

        /// <summary>
        /// The last property. Like every property here, it has no setter and no stored value, and
        /// each read goes through GetString with the current Culture.
        /// </summary>
        internal static string ScheduleFilterTypeName15 => GetString("ScheduleFilterTypeName15");
    }
}

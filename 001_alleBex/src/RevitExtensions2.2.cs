/*
 * Fills the class's static lookup tables once, the first time the type is used. For most Revit
 * export, view and fabrication enumerations, a dictionary comes from a holder's Get(). Each enum
 * value is read as an integer from ResourceData and cast, paired with a string from another
 * holder's Get(), and handed to that table's Add helper. The dictionary is then stored in a static
 * field. Alongside these enum-to-string tables it builds a string-keyed table, a ConnectorType
 * collection, two BuiltInCategory collections filtered from every enum value, a Setting<string>
 * and two objects taken straight from holders. No step here reads a field set by an earlier step,
 * so reordering the blocks changes only the order of the resource reads.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// As a static constructor it runs once, before the first use of any static member of the
        /// class. If any read, Get() or Add call in it throws, the runtime wraps the error in a
        /// TypeInitializationException. Every later access to any member of the class then fails
        /// the same way, so one bad resource read disables all tables, not just the one being
        /// built.
        /// </summary>
        static RevitExtensions2()
        {
            // Each table below follows the same pattern, shown here for ACADVersion. A local
            // dictionary comes from the holder's Get(). Each ReadInt32 result is cast to the enum
            // and passed, with the name string from another holder, to the table's Add helper. A
            // cast from int to an enum never fails in C#, so an integer with no named member still
            // becomes a usable key. These four calls read offsets 69104, 69108, 69112 and 69116.
            Dictionary<ACADVersion, string> acadVersions = SingletonHolder0594.Get();
            // The ReadInt32 offsets form one unbroken run across the whole constructor. They start
            // at 69104 and step by four to 69836, so each read takes the offset four past the
            // previous one, whichever table it belongs to.
            SingletonHolder0513.Add(acadVersions, (ACADVersion)ResourceData.ReadInt32(69104), InstanceHolder06011.Get());
            SingletonHolder0513.Add(acadVersions, (ACADVersion)ResourceData.ReadInt32(69108), InstanceHolder453.Get());
            SingletonHolder0513.Add(acadVersions, (ACADVersion)ResourceData.ReadInt32(69112), InstanceHolder1110.Get());
            SingletonHolder0513.Add(acadVersions, (ACADVersion)ResourceData.ReadInt32(69116), SlotHolder0162.Get());
            // The field is assigned only after all Add calls for the table have run, so it never
            // refers to a dictionary that is still being filled in this constructor.
            acadVersionNames = acadVersions;

            // Two ACAObjectPreference entries, keyed by the integers at 69120 and 69124,
            // continuing directly from the last ACADVersion offset.
            Dictionary<ACAObjectPreference, string> acaPreferences = AcaObjectPreferenceNames.Get();
            InstanceHolder1083.Add(acaPreferences, (ACAObjectPreference)ResourceData.ReadInt32(69120), Holder846.Get());
            InstanceHolder1083.Add(acaPreferences, (ACAObjectPreference)ResourceData.ReadInt32(69124), InstanceHolder10517.Get());
            // How the Add helper treats a repeated key is decided by InstanceHolder1083, not here,
            // so two offsets that yield the same integer would not both be reflected as separate
            // entries.
            acaObjectPreferenceNames = acaPreferences;

            // Nine AssemblyDetailViewOrientation entries read from offsets 69128 through 69160.
            // For example, the fifth call reads 69128 + 4 × 4 = 69144.
            Dictionary<AssemblyDetailViewOrientation, string> orientations = CursorTrail.Get();
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69128), StaticHolder85.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69132), SentinelHolder077.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69136), SingletonHolder1068.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69140), InstanceHolder33.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69144), Cairn.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69148), InstanceHolder03211.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69152), StaticHolder010.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69156), Holder382.Get());
            SelfInstanceHolder262.Add(orientations, (AssemblyDetailViewOrientation)ResourceData.ReadInt32(69160), SelfHolder0782.Get());
            assemblyDetailViewOrientationNames = orientations;

            // Three ColorDepthType entries at 69164, 69168 and 69172. They go through the
            // StaticHolder075 Add helper; each table uses its own helper type rather than a shared
            // one.
            Dictionary<ColorDepthType, string> colorDepths = InstanceHolder843.Get();
            StaticHolder075.Add(colorDepths, (ColorDepthType)ResourceData.ReadInt32(69164), ColorDepthNameHolder.Get());
            StaticHolder075.Add(colorDepths, (ColorDepthType)ResourceData.ReadInt32(69168), SingletonHolder1135.Get());
            StaticHolder075.Add(colorDepths, (ColorDepthType)ResourceData.ReadInt32(69172), InstanceHolder0553.Get());
            colorDepthTypeNames = colorDepths;

            // Four DWFImageQuality entries at offsets 69176 to 69188, added through
            // SharedHolder95.
            Dictionary<DWFImageQuality, string> imageQualities = SingletonHolder0516.Get();
            SharedHolder95.Add(imageQualities, (DWFImageQuality)ResourceData.ReadInt32(69176), SingletonHolder542.Get());
            SharedHolder95.Add(imageQualities, (DWFImageQuality)ResourceData.ReadInt32(69180), Holder645.Get());
            SharedHolder95.Add(imageQualities, (DWFImageQuality)ResourceData.ReadInt32(69184), Holder1103.Get());
            SharedHolder95.Add(imageQualities, (DWFImageQuality)ResourceData.ReadInt32(69188), SingletonHolder0205.Get());
            dwfImageQualityNames = imageQualities;

            // Three ExportColorMode entries at 69192, 69196 and 69200.
            Dictionary<ExportColorMode, string> colorModes = SingletonHolder95.Get();
            Nozzle.Add(colorModes, (ExportColorMode)ResourceData.ReadInt32(69192), IronHarborHolder.Get());
            Nozzle.Add(colorModes, (ExportColorMode)ResourceData.ReadInt32(69196), SentinelHolder1242.Get());
            Nozzle.Add(colorModes, (ExportColorMode)ResourceData.ReadInt32(69200), CedarFalcon.Get());
            exportColorModeNames = colorModes;

            // ExportPaperFormat is the largest table so far, with 23 Add calls covering offsets
            // 69204 to 69292: (69292 − 69204) / 4 + 1 = 23. Inserting a format in the middle would
            // shift every later offset in this constructor, because the run has no gaps.
            Dictionary<ExportPaperFormat, string> paperFormats = Holder12410.Get();
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69204), InstanceHolder0776.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69208), SharedHolder34.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69212), SingletonHolder0368.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69216), TrestleSlot.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69220), InstanceHolder12214.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69224), SingletonHolder64.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69228), SingletonHolder0398.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69232), Holder0411.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69236), Holder10812.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69240), SharedHolder46.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69244), SingletonHolder1004.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69248), IronGableHolder.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69252), StaticHolder624.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69256), Slot0192.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69260), InstanceHolder81.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69264), Sable.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69268), HarborLock.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69272), PaperFormatNameHolder1.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69276), InstanceHolder03913.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69280), PaperFormatNameHolder2.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69284), Flint2.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69288), PaperFormatNameHolder3.Get());
            SingletonHolder0069.Add(paperFormats, (ExportPaperFormat)ResourceData.ReadInt32(69292), SentinelHolder014.Get());
            // Only the last line of each block publishes the table, so code that reads
            // exportPaperFormatNames sees it with all 23 calls already made.
            exportPaperFormatNames = paperFormats;

            // Six ExportUnit entries at offsets 69296 through 69316.
            Dictionary<ExportUnit, string> exportUnits = HolderJuliettFour.Get();
            UnpackerCore.Add(exportUnits, (ExportUnit)ResourceData.ReadInt32(69296), SelfHolder1022.Get());
            UnpackerCore.Add(exportUnits, (ExportUnit)ResourceData.ReadInt32(69300), StaticHolder183.Get());
            UnpackerCore.Add(exportUnits, (ExportUnit)ResourceData.ReadInt32(69304), SingletonHolder1227.Get());
            UnpackerCore.Add(exportUnits, (ExportUnit)ResourceData.ReadInt32(69308), SingletonHolder01310.Get());
            UnpackerCore.Add(exportUnits, (ExportUnit)ResourceData.ReadInt32(69312), ExportUnitNameHolder.Get());
            UnpackerCore.Add(exportUnits, (ExportUnit)ResourceData.ReadInt32(69316), InstanceHolder0404.Get());
            exportUnitNames = exportUnits;

            // Eleven IFCVersion entries at offsets 69320 through 69360: (69360 − 69320) / 4 + 1 =
            // 11.
            Dictionary<IFCVersion, string> ifcVersions = Tarn2.Get();
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69320), ServiceHolder1122.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69324), StaticHolder283.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69328), Slot1252.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69332), IfcVersionNameHolder.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69336), Holder972.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69340), Holder402.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69344), StaticHolder1132.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69348), TokenMap.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69352), SelfHolder48.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69356), SelfInstanceHolder028.Get());
            InstanceHolder02510.Add(ifcVersions, (IFCVersion)ResourceData.ReadInt32(69360), SharedInstanceHolder105.Get());
            ifcVersionNames = ifcVersions;

            // This table is keyed by strings rather than an enum. Its keys come from
            // StringResource, not ResourceData, so it consumes no integer offsets. That is why the
            // next integer read resumes at 69364, right after 69360.
            Dictionary<string, string> layerMappings = SelfHolder0922.Get();
            // The first key is the literal empty string, not a resource read. A lookup with an
            // empty string therefore finds an entry, while the four other keys come from
            // StringResource.
            Resolver2.Add(layerMappings, "", ServiceHolder97.Get());
            // The string offsets used here and at the Setting below (298887, 298894, 298903,
            // 298916, 298933) are not evenly spaced. The gaps are 7, 9, 13 and 17, so a string
            // offset cannot be derived from a fixed stride the way the integer ones can.
            Resolver2.Add(layerMappings, StringResource.ReadString(298887), PsiVault.Get());
            Resolver2.Add(layerMappings, StringResource.ReadString(298894), MarkerTwelve.Get());
            Resolver2.Add(layerMappings, StringResource.ReadString(298903), HolderBK.Get());
            Resolver2.Add(layerMappings, StringResource.ReadString(298916), SelfInstanceHolder103.Get());
            layerMappingNames = layerMappings;

            // Three LineScaling entries at 69364, 69368 and 69372, picking up the integer run
            // where the IFCVersion table stopped.
            Dictionary<LineScaling, string> lineScalings = Holder0215.Get();
            LineScalingDictionaryExtensions.Add(lineScalings, (LineScaling)ResourceData.ReadInt32(69364), StaticHolder253.Get());
            LineScalingDictionaryExtensions.Add(lineScalings, (LineScaling)ResourceData.ReadInt32(69368), Flint3.Get());
            LineScalingDictionaryExtensions.Add(lineScalings, (LineScaling)ResourceData.ReadInt32(69372), InstanceHolder05110.Get());
            lineScalingNames = lineScalings;

            // Two NavisworksCoordinates entries at 69376 and 69380.
            Dictionary<NavisworksCoordinates, string> navisworksCoordinates = SelfInstanceHolder272.Get();
            YonderSlot.Add(navisworksCoordinates, (NavisworksCoordinates)ResourceData.ReadInt32(69376), Slot066.Get());
            YonderSlot.Add(navisworksCoordinates, (NavisworksCoordinates)ResourceData.ReadInt32(69380), SingletonHolder12013.Get());
            navisworksCoordinatesNames = navisworksCoordinates;

            // Three NavisworksParameters entries at 69384, 69388 and 69392.
            Dictionary<NavisworksParameters, string> navisworksParameters = NavisworksParameterNames.Get();
            InstanceHolder09410.Add(navisworksParameters, (NavisworksParameters)ResourceData.ReadInt32(69384), SelfHolder1173.Get());
            InstanceHolder09410.Add(navisworksParameters, (NavisworksParameters)ResourceData.ReadInt32(69388), InstanceHolder0786.Get());
            InstanceHolder09410.Add(navisworksParameters, (NavisworksParameters)ResourceData.ReadInt32(69392), Inlet4.Get());
            navisworksParameterNames = navisworksParameters;

            // Two PageOrientationType entries at 69396 and 69400.
            Dictionary<PageOrientationType, string> pageOrientations = InstanceHolder1094.Get();
            SingletonHolder064.Add(pageOrientations, (PageOrientationType)ResourceData.ReadInt32(69396), InstanceHolder1234.Get());
            SingletonHolder064.Add(pageOrientations, (PageOrientationType)ResourceData.ReadInt32(69400), StaticHolder1172.Get());
            pageOrientationNames = pageOrientations;

            // Three PropOverrideMode entries at 69404 through 69412.
            Dictionary<PropOverrideMode, string> overrideModes = SelfHolder012.Get();
            Holder0505.Add(overrideModes, (PropOverrideMode)ResourceData.ReadInt32(69404), Host072.Get());
            Holder0505.Add(overrideModes, (PropOverrideMode)ResourceData.ReadInt32(69408), SingletonHolder1077.Get());
            Holder0505.Add(overrideModes, (PropOverrideMode)ResourceData.ReadInt32(69412), InstanceHolder028.Get());
            propOverrideModeNames = overrideModes;

            // Four RasterQualityType entries at 69416 through 69428.
            Dictionary<RasterQualityType, string> rasterQualities = InstanceHolder26.Get();
            SingletonHolder0045.Add(rasterQualities, (RasterQualityType)ResourceData.ReadInt32(69416), ServiceHolder742.Get());
            SingletonHolder0045.Add(rasterQualities, (RasterQualityType)ResourceData.ReadInt32(69420), Marble.Get());
            SingletonHolder0045.Add(rasterQualities, (RasterQualityType)ResourceData.ReadInt32(69424), Holder1062.Get());
            SingletonHolder0045.Add(rasterQualities, (RasterQualityType)ResourceData.ReadInt32(69428), SharedInstanceHolder08.Get());
            rasterQualityNames = rasterQualities;

            // Two SolidGeometry entries at 69432 and 69436.
            Dictionary<SolidGeometry, string> solidGeometries = Holder139.Get();
            SingletonHolder0389.Add(solidGeometries, (SolidGeometry)ResourceData.ReadInt32(69432), Mesa3.Get());
            SingletonHolder0389.Add(solidGeometries, (SolidGeometry)ResourceData.ReadInt32(69436), InstanceHolder0603.Get());
            solidGeometryNames = solidGeometries;

            // Two TextTreatment entries at 69440 and 69444.
            Dictionary<TextTreatment, string> textTreatments = Holder443.Get();
            Slot101.Add(textTreatments, (TextTreatment)ResourceData.ReadInt32(69440), SlotHolder0722.Get());
            Slot101.Add(textTreatments, (TextTreatment)ResourceData.ReadInt32(69444), MuHolder.Get());
            textTreatmentNames = textTreatments;

            // Twenty-four ViewType entries, the second largest table, read from offsets 69448
            // through 69540: (69540 − 69448) / 4 + 1 = 24. A ViewType value not listed here has no
            // entry, so lookups of unlisted view types depend on how callers handle a missing key.
            Dictionary<ViewType, string> viewTypes = ViewTypeNames.Get();
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69448), Holder503.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69452), Slot0592.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69456), SharedHolder126.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69460), SingletonHolder392.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69464), Host073.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69468), Holder802.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69472), StaticHolder106.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69476), InstanceHolder0465.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69480), CalmLedgerHolder.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69484), InstanceHolder12719.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69488), InstanceHolder716.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69492), Holder17.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69496), SingletonHolder09710.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69500), InstanceHolder04410.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69504), InstanceHolder04212.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69508), Slot063.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69512), ViewTypeNameHolder1.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69516), InstanceHolder505.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69520), SentinelHolder65.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69524), SingletonHolder0382.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69528), SelfHolder0412.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69532), Holder493.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69536), ViewTypeNameHolder2.Get());
            InstanceHolder00812.Add(viewTypes, (ViewType)ResourceData.ReadInt32(69540), SingletonHolder1372.Get());
            viewTypeNames = viewTypes;

            // Unlike the dictionaries, this collection holds ConnectorType values only, with no
            // names. The three values come from 69544, 69548 and 69552 and are passed to
            // SingletonHolder0396.Add one at a time.
            HashSet<ConnectorType> connectorTypeSet = SlotHolder016.Get();
            SingletonHolder0396.Add(connectorTypeSet, (ConnectorType)ResourceData.ReadInt32(69544));
            SingletonHolder0396.Add(connectorTypeSet, (ConnectorType)ResourceData.ReadInt32(69548));
            SingletonHolder0396.Add(connectorTypeSet, (ConnectorType)ResourceData.ReadInt32(69552));
            connectorTypes = connectorTypeSet;

            // Starts from every BuiltInCategory value returned by EnumHelper.GetValues and keeps
            // those that pass IsBuiltInCategoryMatch and then IsBuiltInCategoryFlag. The two Where
            // calls chain lazily, so the second predicate is evaluated only for values the first
            // accepted. One more value, read from offset 69556, is then appended through
            // ToSingleItemEnumerable without passing through either predicate. Nothing is filtered
            // until ToSet enumerates the chain, so both predicates run here, inside the static
            // constructor, once per enum value.
            builtInCategorySet = EnumerableExtensions.ToSet<BuiltInCategory>(
                ((IEnumerable<BuiltInCategory>)EnumHelper.GetValues<BuiltInCategory>())
                    .Where(DelegateCache.Instance.IsBuiltInCategoryMatch)
                    .Where(DelegateCache.Instance.IsBuiltInCategoryFlag)
                    .Concat(EnumerableExtensions.ToSingleItemEnumerable<BuiltInCategory>((BuiltInCategory)ResourceData.ReadInt32(69556))));
            // Taken directly from InstanceHolder713 with no entries added, unlike the tables
            // above.
            defaultScale = InstanceHolder713.Get();
            // Filters the same full list of BuiltInCategory values with a single predicate,
            // IsBuiltInCategoryOther, and appends nothing. It is built independently of
            // builtInCategorySet, so a value may appear in both collections or in neither.
            centerLineCategories = EnumerableExtensions.ToSet<BuiltInCategory>(
                ((IEnumerable<BuiltInCategory>)EnumHelper.GetValues<BuiltInCategory>())
                    .Where(DelegateCache.Instance.IsBuiltInCategoryOther));
            // The name string comes from StringResource offset 298933. Each boolean argument is
            // true when its integer is nonzero: a stored 0 gives false, and any other value,
            // including a negative one, gives true. Offsets 69560 and 69564 continue the integer
            // run directly after the category read at 69556, and the last two constructor
            // arguments are passed as null.
            fabricationServiceNameParameter = new Setting<string>(StringResource.ReadString(298933), ResourceData.ReadInt32(69560) != 0, ResourceData.ReadInt32(69564) != 0, null, null);

            // Four PartCutType entries at 69568 through 69580. The key type is written with its
            // full namespace, so it resolves to that type regardless of the using directives at
            // the top.
            Dictionary<Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType, string> partCutTypes = LumenSlot.Get();
            Config.Add(partCutTypes, (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType)ResourceData.ReadInt32(69568), StaticHolder65.Get());
            Config.Add(partCutTypes, (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType)ResourceData.ReadInt32(69572), InstanceHolder1103.Get());
            Config.Add(partCutTypes, (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType)ResourceData.ReadInt32(69576), InstanceHolder12810.Get());
            Config.Add(partCutTypes, (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType)ResourceData.ReadInt32(69580), HolderFoxtrotTwo.Get());
            partCutTypeLookup = partCutTypes;

            // Thirteen FabricationAncillaryType entries at offsets 69584 through 69632: (69632 −
            // 69584) / 4 + 1 = 13.
            Dictionary<FabricationAncillaryType, string> ancillaryTypes = SentinelHolder20.Get();
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69584), PlanarSplitter.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69588), StaticHolder974.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69592), InstanceHolder1148.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69596), ServiceHolder17.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69600), InstanceHolder05811.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69604), Holder0245.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69608), SelfHolder045.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69612), HolderAI.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69616), SingletonHolder0729.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69620), AncillaryTypeNameHolder1.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69624), Portal.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69628), AncillaryTypeNameHolder2.Get());
            DuskyLedgerHolder.Add(ancillaryTypes, (FabricationAncillaryType)ResourceData.ReadInt32(69632), MapleSlot.Get());
            ancillaryTypeNames = ancillaryTypes;

            // Eight FabricationAncillaryUsageType entries at 69636 through 69664, continuing
            // directly from the ancillary type table.
            Dictionary<FabricationAncillaryUsageType, string> ancillaryUsages = SingletonHolder12910.Get();
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69636), Holder562.Get());
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69640), SingletonHolder02610.Get());
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69644), InstanceHolder12112.Get());
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69648), InstanceHolder10615.Get());
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69652), StaticHolder804.Get());
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69656), SingletonHolder02310.Get());
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69660), Holder97.Get());
            Falcon3.Add(ancillaryUsages, (FabricationAncillaryUsageType)ResourceData.ReadInt32(69664), SentinelHolder047.Get());
            fabricationAncillaryUsageNames = ancillaryUsages;

            // FabricationPartCompareType is the largest table, with 28 Add calls covering 69668
            // through 69776: (69776 − 69668) / 4 + 1 = 28. Every call goes through
            // SingletonHolder0902.Add with a different name holder per entry.
            Dictionary<FabricationPartCompareType, string> compareTypes = SelfInstanceHolder1010.Get();
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69668), Slot0412.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69672), Holder0465.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69676), InstanceHolder53.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69680), InstanceHolder1224.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69684), Parapet.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69688), InstanceHolder0039.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69692), PartCompareNameHolder.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69696), HolderSierra.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69700), SingletonHolder0258.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69704), InstanceHolder0728.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69708), HolderEchoTwo.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69712), SingletonHolder09611.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69716), Dowel.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69720), Holder1159.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69724), SingletonHolder050.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69728), SpellChecker.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69732), Slot044.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69736), Holder0615.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69740), Host040.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69744), SchemaLoader.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69748), SingletonHolder1259.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69752), SharedInstanceHolder65.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69756), ZoneLocator.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69760), SingletonHolder1129.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69764), HolderDZ.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69768), RhoVault.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69772), InstanceHolder492.Get());
            SingletonHolder0902.Add(compareTypes, (FabricationPartCompareType)ResourceData.ReadInt32(69776), InstanceHolder256.Get());
            fabricationPartCompareNames = compareTypes;

            // Stored straight from HolderCharlieFour.Get() with nothing added in this constructor,
            // so whatever entries it holds are put there by other code.
            documentParameterCache = HolderCharlieFour.Get();

            // Fifteen ScheduleFilterType entries at offsets 69780 through 69836. The dictionary's
            // holder is referenced with the alleBex namespace prefix, and offset 69836 is the last
            // ResourceData read in the constructor.
            Dictionary<ScheduleFilterType, string> scheduleFilters = alleBex.ScheduleFilterTypeNames.Get();
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69780), ServiceHolder1222.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69784), SingletonHolder1162.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69788), SingletonHolder04710.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69792), StaticHolder704.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69796), Anchor.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69800), Newel.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69804), InstanceHolder11015.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69808), MuBox.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69812), ScheduleFilterNameHolder.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69816), SingletonHolder0355.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69820), InstanceHolder0303.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69824), SentinelHolder021.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69828), SelfHolder0513.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69832), SingletonHolder07611.Get());
            ScheduleFilterTypeDictionaryExtensions.Add(scheduleFilters, (ScheduleFilterType)ResourceData.ReadInt32(69836), Holder0575.Get());
            // This is the last assignment, so once it runs every static field set in this
            // constructor holds its finished value.
            scheduleFilterTypeNames = scheduleFilters;
        }
    }
}

/*
 * Extension methods that copy data from Revit fabrication parts into element parameters, backed by
 * a per-document FabricationPropertiesCache. GetPropertiesData reads the cache for a document's
 * key and falls back to LoadPropertiesData, which builds a new cache and stores it under that key.
 * UpdateFabricationProperties picks the elements (given ids, the active view, or the whole
 * document), asks for confirmation on large runs, and runs RefreshElementProperties inside a
 * progress dialog, a transaction group and a transaction it renames between batches.
 * RefreshElementProperties walks each fabrication part and writes several tiers of values, chosen
 * by comparing the refresh type with thresholds. Values whose parameters are missing are queued
 * and written again once EnsureParameters has created them.
 */
namespace alleBex
{
    using Talnelia.Autodesk.Revit.PublicDefinitions;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Fabrication;

    using alleBex.Core.Revit.UI.Forms;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static partial class FabricationExtensions
    {
        /// <summary>
        /// RefreshElementProperties compares the integer value of this enum against thresholds, so
        /// the order matters: Geometry is 1, AllProperties 2 and Full 3. Renumbering or reordering
        /// members changes which blocks of values a refresh writes.
        /// </summary>
        public enum PropertiesRefreshType
        {
            Geometry = 1,

            AllProperties,

            Full,
        }

        /// <summary>
        /// Every name here is built from Prefix, so changing Prefix renames all of them at once.
        /// AncillaryPrefix and ConnectorPrefix end with a space, so appending a number gives names
        /// such as "eM_Connector 1".
        /// </summary>
        public static class ParameterNames
        {
            public const string Prefix = "eM_";

            public const string FittingType = Prefix + "Fitting Type";

            public const string BuyOut = Prefix + "Buy Out";

            public const string RodDiameter = Prefix + "Rod Diameter";

            public const string PatternNumber = Prefix + "Pattern Number";

            public const string Status = Prefix + "Status";

            public const string ServiceAbbreviation = Prefix + "Service Abbreviation";

            public const string ServiceName = Prefix + "Service Name";

            public const string ServiceType = Prefix + "Service Type";

            public const string AncillaryPrefix = Prefix + "Ancillary ";

            public const string ConnectorPrefix = Prefix + "Connector ";

            public const string OriginX = Prefix + "OriginX";

            public const string OriginY = Prefix + "OriginY";

            public const string OriginZ = Prefix + "OriginZ";

            public const string MaterialThickness = Prefix + "MaterialThickness";

            public const string LiningThickness = Prefix + "LiningThickness";

            public const string InsulationThickness = Prefix + "InsulationThickness";

            public const string InsulationType = Prefix + "InsulationType";

            public const string HasInsulation = Prefix + "HasInsulation";

            public const string HasLining = Prefix + "HasLining";

            public const string HasDoubleWall = Prefix + "HasDoubleWall";

            public const string DoubleWallMaterialThickness = Prefix + "DoubleWallMaterialThickness";

            public const string CenterlineLength = Prefix + "CenterlineLength";

            public const string Fitting = Prefix + "Fitting";
        }

        /// <summary>
        /// These group names spell out "eM_" literally instead of using ParameterNames.Prefix, so a
        /// change to Prefix does not reach them.
        /// </summary>
        public static class ParameterGroupNames
        {
            public const string AncillariesGroup = "eM_Fabrication Ancillaries";

            public const string ConnectorsGroup = "eM_Fabrication Connectors";

            public const string CustomDataGroup = "eM_Fabrication Custom Data";

            public const string DimensionsGroup = "eM_Fabrication Dimensions";

            public const string UserDefinedGroup = "eM_User Defined";
        }

        private static readonly HashSet<BuiltInCategory> _supportedFabCategories;

        private static readonly HashSet<BuiltInCategory> _supportedCategories;

        private static readonly HashSet<BuiltInCategory> _supportedDisplayCategories;

        private static readonly Dictionary<string, FabricationPropertiesCache> _propertiesDataLookup;

        private const int PARTS_TO_CHUNK = 1000;

        /// <summary>
        /// These properties return the stored set itself, not a copy, so a change made through one
        /// caller is seen by every other user of the set.
        /// </summary>
        public static HashSet<BuiltInCategory> SupportedFabCategories => _supportedFabCategories;

        public static HashSet<BuiltInCategory> SupportedCategories => _supportedCategories;

        public static HashSet<BuiltInCategory> SupportedDisplayCategories => _supportedDisplayCategories;

        private static Dictionary<string, FabricationPropertiesCache> PropertiesDataLookup => _propertiesDataLookup;

        /// <summary>
        /// Returns the cache already stored for this document if LookupHolder finds one under the
        /// document key. Otherwise it builds and stores a fresh cache with the default name list.
        /// </summary>
        public static FabricationPropertiesCache GetPropertiesData(this Document document)
        {
            FabricationPropertiesCache data = default;

            // The key comes from RevitExtensions2.GetDocumentKey, so each document has its own
            // cache entry and lookups for one document never return another's data.
            if (!LookupHolder.Invoke(SingletonHolder0083.Call(), RevitExtensions2.GetDocumentKey(document), ref data))
            {
                data = document.LoadPropertiesData(StringEnumerableHolder.Names);
            }

            return data;
        }

        /// <summary>
        /// Rebuilds the cache for a document and stores it under the document key, replacing any
        /// earlier entry. When names is null and an entry already exists, the new cache reuses the
        /// old cache's names, so a reload keeps the same name set.
        /// </summary>
        public static FabricationPropertiesCache LoadPropertiesData(this Document document, IEnumerable<string> names = null)
        {
            string key = RevitExtensions2.GetDocumentKey(document);

            FabricationPropertiesCache data = default;

            if (LookupHolder.Invoke(SingletonHolder0083.Call(), key, ref data))
            {
                if (names is null)
                {
                    names = InstanceHolder1152.Invoke(data);
                }
            }

            // When no usable entry was found, an empty cache is passed to Wedge under the key
            // first. While the full cache is being built, the key then resolves to this empty one
            // instead of to nothing.
            if (data is null)
            {
                Wedge.Invoke(SingletonHolder0083.Call(), key, new FabricationPropertiesCache());
            }

            FabricationPropertiesCache result;
            // result is assigned inside the argument list, so the instance handed to Wedge is the
            // same one returned to the caller.
            Wedge.Invoke(SingletonHolder0083.Call(), key, result = new FabricationPropertiesCache(document, names));
            return result;
        }

        /// <summary>
        /// Adds an offset read from ResourceData to the zero-based index before formatting. With an
        /// offset k, index 0 yields the prefix followed by k. RefreshElementProperties uses these
        /// names for connectors, numbered by their position after filtering.
        /// </summary>
        public static string GetIndexedName(int index)
        {
            string prefix = StringResource.ReadString(274649);
            int number = index + ResourceData.ReadInt32(57228);
            return Canyon3.Call(prefix, InstanceHolder0276.Call(ref number));
        }

        /// <summary>
        /// Gives the parameter name used for one dimension: a fixed resource prefix joined with a
        /// value read from the definition. Two definitions that yield the same value share one
        /// name.
        /// </summary>
        public static string GetDimensionKey(this FabricationDimensionDefinition dimensionDefinition)
        {
            return Canyon3.Call(StringResource.ReadString(274676), InstanceHolder1032.Invoke(dimensionDefinition));
        }

        /// <summary>
        /// Builds the numbered label for an ancillary usage in the same way GetIndexedName builds
        /// connector names, but from its own prefix and offset.
        /// </summary>
        public static string GetIndexedLabel(int index)
        {
            string prefix = StringResource.ReadString(274683);
            int number = index + ResourceData.ReadInt32(57232);
            return Canyon3.Call(prefix, InstanceHolder0276.Call(ref number));
        }

        /// <summary>
        /// Returns the custom data entries of the document's cache that InstanceHolder0398 accepts
        /// for their name. When sort is true they are ordered by DisplayName.
        /// </summary>
        public static IEnumerable<CustomDataEntry> GetFabricationItems(this Document document, bool sort)
        {
            var properties = document.GetPropertiesData();

            // Where is deferred, so the filter runs only when the result is enumerated, against
            // the cache fetched at the time of the call.
            IEnumerable<CustomDataEntry> entries = StaticHolder294.Invoke(properties).Where(entry => InstanceHolder0398.Invoke(ValueStringConverter.Invoke(properties), CsvRowWriter.Invoke(entry)));

            if (sort)
            {
                entries = SequenceIterators.SortBy(entries, entry => entry.DisplayName);
            }

            return entries;
        }

        /// <summary>
        /// Entry point for a refresh. It checks the document, chooses which elements to touch,
        /// confirms large runs, and then runs RefreshElementProperties under a progress dialog.
        /// </summary>
        public static void UpdateFabricationProperties(this Document document, bool includeSelection, ICollection<ElementId> elementIds = null)
        {
            // Stops with a notice, before any transaction, when InstanceHolder744 reports the
            // document or when selection mode is asked for without an active view.
            if (InstanceHolder744.Invoke(document) || includeSelection && ActiveViewAccessor.Invoke(document) is null)
            {
                Dialogs.ShowNotice(IndigoJetty.Call(), StringHolder.Text);
                return;
            }

            // The group name follows the element source, and explicit ids take priority over
            // selection mode.
            string transactionGroupName = elementIds is not null
                ? Holder1077.Call()
                : includeSelection
                    ? SingletonHolder11310.Call()
                    : InstanceHolder11413.Call();

            // The logger call is null-conditional, so the refresh goes on when StaticHolder91
            // returns no writer.
            StaticHolder91.Call()?.WriteLine(Canyon3.Call(StringResource.ReadString(274710), transactionGroupName));

            string transactionName = new PropertiesGridCommand().CommandName;

            // When no ids are given, the count is a fixed value from ResourceData instead of a
            // real count. The threshold check below then depends only on those two resource
            // values.
            int elementCount = elementIds is null ? ResourceData.ReadInt32(57236) : CountHolder.Invoke(elementIds);

            // Past the threshold the user must confirm, and declining returns before the dialog or
            // any transaction is started.
            if (elementCount > ResourceData.ReadInt32(57240))
            {
                if (!Dialogs.Confirm(SingletonHolder055.Call(transactionGroupName, StringResource.ReadString(1349), InstanceHolder0476.Call()), transactionName))
                {
                    return;
                }
            }

            // The dialog's result is cast to int and compared with a resource value; only that
            // result shows the closing notice.
            if ((int)InstanceHolder743.Call()
                .SetTitle(new PropertiesGridCommand().CommandName)
                .SetInfo(InstanceHolder0949.Call())
                .Run(dialog =>
                {
                    // viewId stays null outside selection mode, so GetCollector is not limited to
                    // a view and works from the document or the given ids.
                    ElementId viewId = includeSelection ? SingletonHolder1314.Invoke(ActiveViewAccessor.Invoke(document)) : null;

                    IList<Element> elements = SingletonHolder1134.Invoke(CollectorFactory.Invoke(Holder995.Invoke(RevitExtensions2.GetCollector(document, viewId, elementIds)), RevitExtensions2.CreateCategoryFilter(CategorySource.Call())));

                    // The progress range is set to the number of collected elements, which matches
                    // the per-element progress callback.
                    dialog.SetProgressValue(SingletonHolder532.Invoke(elements));

                    // Both the group and the transaction are disposed when the lambda ends,
                    // including when an exception escapes RefreshElementProperties.
                    using var transactionGroup = ServiceHolder402.Call(document, transactionName);

                    ScrollGutter.Invoke(transactionGroup);

                    int stepCounter = ResourceData.ReadInt32(109568);

                    using Transaction transaction = SingletonHolder1188.Call(document);

                    // Returns the format filled with the current counter and then advances it.
                    // With a start of s and a step of d, successive calls give s, s + d, s + 2d,
                    // so each batch gets a distinct name.
                    string NextTransactionName()
                    {
                        string format = SingletonHolder01911.Call();
                        int current = stepCounter;
                        stepCounter = current + ResourceData.ReadInt32(109576);
                        return Lahar.Call(format, current);
                    }

                    // RefreshElementProperties calls this after a batch of parts. The current
                    // transaction goes to BriskNookHolder and is then passed to InstanceHolder0843
                    // with the next name, which is the same call made before the first batch.
                    void OnTransactionProgress(int index)
                    {
                        BriskNookHolder.Invoke(transaction);
                        InstanceHolder0843.Invoke(transaction, NextTransactionName());
                    }

                    // The first batch needs its own named transaction before any part is
                    // processed; later ones come from OnTransactionProgress.
                    InstanceHolder0843.Invoke(transaction, NextTransactionName());

                    // The refresh type is read from ResourceData. Batch boundaries go to
                    // OnTransactionProgress and every element index goes to the dialog's progress
                    // report.
                    document.RefreshElementProperties(elements, (PropertiesRefreshType)ResourceData.ReadInt32(109572), OnTransactionProgress, dialog.ReportProgress);

                    // Holder067 is reached only when the refresh returns normally; an exception
                    // skips it and leaves the group to its using disposal.
                    Holder067.Invoke(transactionGroup);
                }) == ResourceData.ReadInt32(57244))
            {
                Dialogs.ShowNotice(XmlCursor.Call(), transactionName);
            }
        }

        /// <summary>
        /// Writes fabrication data into the parameters of each part in elements. callback1 is
        /// called after a batch of parts that had writes and once at the end, and callback2 after
        /// each element. It reads and updates the document's properties cache.
        /// </summary>
        public static void RefreshElementProperties(this Document document, IList<Element> elements, PropertiesRefreshType propertiesRefreshType, Action<int> callback1 = null, Action<int> callback2 = null)
        {
            // Keeps only the elements SingletonHolder12313 accepts and copies them into an array,
            // so the count and indexing below stay fixed. The caller's list is left unchanged.
            elements = elements.Where(element => SingletonHolder12313.Invoke(element)).ToArray();

            StaticHolder91.Call().WriteLine(MessageFormatter.Call(StringResource.ReadString(274763), propertiesRefreshType, SingletonHolder532.Invoke(elements)));

            // After logging, an empty filtered list or a document rejected by InstanceHolder744
            // ends the call without touching parts or calling either callback.
            if (EnumerableExtensions.IsEmpty(elements) || InstanceHolder744.Invoke(document))
            {
                return;
            }

            FabricationConfiguration configuration = Holder253.Call(document);

            var properties = document.GetPropertiesData();

            int step = ResourceData.ReadInt32(57248);

            string parameterGroup = InstanceHolder13012.Invoke(SingletonHolder0839.Call());

            // Parameter creation is possible only when the emptiness of the configured group name
            // matches a resource value. EnsureParameters can switch it off later.
            bool canCreateParameters = (StringExtensions.IsNullOrEmpty(parameterGroup) ? 1 : 0) == ResourceData.ReadInt32(57252);

            // hasChanges starts true only for one refresh type; otherwise it becomes true only
            // when SetParameter records a change. ChangeTracker.Flush at the end depends on it.
            bool hasChanges = (int)propertiesRefreshType == ResourceData.ReadInt32(57256);

            // Answers whether a parameter name may be written, using a per-name table held in the
            // properties cache. A name not seen before is stored with StaticHolder444's value and
            // answered with a fixed result; after that the stored flag is returned. Each name is
            // settled once per cache for every part.
            bool TrySetParameter(string name)
            {
                if (!SelfInstanceHolder010.Invoke(SingletonHolder1094.Invoke(properties), name))
                {
                    Holder1304.Invoke(SingletonHolder1094.Invoke(properties), name, StaticHolder444.Invoke(properties));
                    return ResourceData.ReadInt32(109580) != 0;
                }

                return FlagLookup.Invoke(SingletonHolder1094.Invoke(properties), name);
            }

            for (int index = ResourceData.ReadInt32(57260); index < SingletonHolder532.Invoke(elements); index += ResourceData.ReadInt32(57408))
            {
                Element element = PrismSlot.Invoke(elements, index);

                FabricationPart part = FabricationPartCaster2.TryCast(element);

                // Non-fabrication elements are skipped, and so are parts whose SentinelHolder121
                // value RevitExtensions2.IsValid accepts.
                if (part is null || RevitExtensions2.IsValid(SentinelHolder121.Invoke(part)))
                {
                    continue;
                }

                // These collections and the flag are fresh for every part, so names seen and
                // writes queued for one part never carry over to the next.
                HashSet<string> processedNames = StaticHolder1093.Call();
                List<(object, ParameterData)> pendingWrites = InstanceHolder0132.Call();
                bool anyWritten = ResourceData.ReadInt32(57264) != 0;

                // Writes one value to the part and returns a resource-defined result that the
                // pipelines below compare to decide whether to queue the value. A missing
                // parameter, or an existing value with overwrite off, ends without writing.
                bool SetParameter(string name, object value, bool overwrite)
                {
                    if (!Calendar2.Invoke(processedNames, name))
                    {
                        // When Calendar2 rejects the name for processedNames, the name goes to the
                        // part's ChangeTracker entry instead. The non-short-circuit | makes that
                        // call always run while keeping an earlier true.
                        hasChanges = Calendar2.Invoke(SingletonHolder1008.Invoke(SingletonHolder0369.Call(), Core.Revit.UI.ChangeTracker.GetKey(part)), name) | hasChanges;
                        return ResourceData.ReadInt32(109584) != 0;
                    }

                    if (!RevitExtensions2.TryGetParameter(part, name, out Parameter parameter, (ParameterScope)ResourceData.ReadInt32(109588)))
                    {
                        // Taking the name out again lets the same name pass the first check when
                        // queued writes are retried after EnsureParameters has created the
                        // parameter.
                        processedNames.Remove(name);
                        return ResourceData.ReadInt32(109592) != 0;
                    }

                    // StaticHolder1116 reports an existing value on the parameter; without
                    // overwrite that value is kept.
                    if (StaticHolder1116.Invoke(parameter) && !overwrite)
                    {
                        return ResourceData.ReadInt32(109596) != 0;
                    }

                    // The | runs SetParameterValue every time and keeps anyWritten true once any
                    // write succeeded. That flag drives the batch count.
                    anyWritten = RevitExtensions2.SetParameterValue(part, name, value, ResourceData.ReadInt32(109600) != 0, (ParameterScope)ResourceData.ReadInt32(109604)) | anyWritten;
                    return ResourceData.ReadInt32(109608) != 0;
                }

                // Queues a value with the description of the parameter it needs: group, name,
                // column alignment and categories. These are created together after all tiers of
                // this part have run.
                void AddPendingWrite(object value, string groupName, string name, ColumnAlignment alignment, IEnumerable<BuiltInCategory> categories)
                {
                    ParameterData data = new ParameterData();
                    GroupNameSetter.Invoke(data, groupName);
                    NameSetter.Invoke(data, name);
                    AlignmentSetter.Invoke(data, alignment);
                    SlotHolder0662.Invoke(data, categories);
                    HolderEB.Invoke(pendingWrites, (value, data));
                }

                // First tier of values. The last three calls take three different readings from
                // the same InstanceHolder152 result for the part.
                if ((int)propertiesRefreshType >= ResourceData.ReadInt32(57268))
                {
                    SetParameter(StringResource.ReadString(274834), SingletonHolder1215.Invoke(part), ResourceData.ReadInt32(57272) != 0);
                    SetParameter(StringResource.ReadString(274873), PartReaderA.Invoke(part), ResourceData.ReadInt32(57276) != 0);
                    SetParameter(StringResource.ReadString(274934), SharedHolder89.Invoke(part), ResourceData.ReadInt32(57280) != 0);
                    SetParameter(StringResource.ReadString(274967), HollowLedgerHolder.Invoke(part), ResourceData.ReadInt32(57284) != 0);
                    SetParameter(StringResource.ReadString(275000), StaticHolder202.Invoke(part), ResourceData.ReadInt32(57288) != 0);
                    SetParameter(StringResource.ReadString(275025), InstanceHolder0657.Invoke(part), ResourceData.ReadInt32(57292) != 0);
                    SetParameter(StringResource.ReadString(275070), PartReaderB.Invoke(part), ResourceData.ReadInt32(57296) != 0);
                    SetParameter(StringResource.ReadString(275105), Holder734.Invoke(part), ResourceData.ReadInt32(57300) != 0);
                    SetParameter(StringResource.ReadString(275142), PartReaderC.Invoke(part), ResourceData.ReadInt32(57304) != 0);
                    SetParameter(StringResource.ReadString(275183), CoordinateX.Invoke(InstanceHolder152.Invoke(part)), ResourceData.ReadInt32(57308) != 0);
                    SetParameter(StringResource.ReadString(275204), InstanceHolder10414.Invoke(InstanceHolder152.Invoke(part)), ResourceData.ReadInt32(57312) != 0);
                    SetParameter(StringResource.ReadString(275225), Catalog2.Invoke(InstanceHolder152.Invoke(part)), ResourceData.ReadInt32(57316) != 0);
                }

                if ((int)propertiesRefreshType >= ResourceData.ReadInt32(57320))
                {
                    SetParameter(StringResource.ReadString(275246), InstanceHolder0259.Invoke(part), ResourceData.ReadInt32(57324) != 0);
                    // The value written is one of two resource strings, chosen by
                    // InstanceHolder05911 for the part.
                    SetParameter(StringResource.ReadString(275267), InstanceHolder05911.Invoke(part) ? StringResource.ReadString(275313) : StringResource.ReadString(275298), ResourceData.ReadInt32(57328) != 0);
                    SetParameter(StringResource.ReadString(275330), SingletonHolder0225.Invoke(part), ResourceData.ReadInt32(57332) != 0);
                    SetParameter(StringResource.ReadString(275365), Host111.Invoke(configuration, SingletonHolder862.Invoke(part)), ResourceData.ReadInt32(57336) != 0);
                    SetParameter(StringResource.ReadString(275396), InstanceHolder20.Invoke(part), ResourceData.ReadInt32(57340) != 0);
                    SetParameter(StringResource.ReadString(89299), SentinelHolder053.Invoke(part), ResourceData.ReadInt32(57344) != 0);

                    string keyName = StringResource.ReadString(237701);
                    // FirstOrDefault yields a default pair when no entry matches the part, and
                    // StaticHolder102 then reads from that default instead of from a real entry.
                    KeyValuePair<string, int> keyEntry = SentinelHolder64.Invoke(properties).FirstOrDefault(pair => InstanceHolder463.Call(ref pair) == SelfInstanceHolder120.Invoke(part));
                    SetParameter(keyName, StaticHolder102.Call(ref keyEntry), ResourceData.ReadInt32(57348) != 0);

                    // For parts where InstanceHolder05911 holds, the flag is a resource value;
                    // otherwise it comes from comparing SelfInstanceHolder1203 with another
                    // resource value.
                    bool isFitting = InstanceHolder05911.Invoke(part)
                        ? ResourceData.ReadInt32(57356) != 0
                        : (SelfInstanceHolder1203.Invoke(part) ? 1 : 0) == ResourceData.ReadInt32(57352);
                    SetParameter(StringResource.ReadString(275443), isFitting, ResourceData.ReadInt32(57360) != 0);
                }

                if ((int)propertiesRefreshType >= ResourceData.ReadInt32(57364))
                {
                    // Connectors

                    var connectorEntries = RevitExtensions2.GetConnectors(part, Array.Empty<ConnectorType>())
                        .Where((connector, connectorIndex) => InstanceHolder05911.Invoke(part)
                            ? connectorIndex < ResourceData.ReadInt32(109612)
                            : ResourceData.ReadInt32(109616) != 0)
                        .Select((connector, connectorIndex) => (GetIndexedName(connectorIndex), RegionHitTester.Invoke(configuration, ConnectorReader.Invoke(Holder1244.Invoke(connector)))));

                    // ForEach drives the lazy chain one connector at a time: the name must pass
                    // TrySetParameter, and only values whose SetParameter result matches the
                    // resource value are queued under the connectors group.
                    SequenceIterators.ForEach(
                        connectorEntries
                            .Where(tuple => TrySetParameter(tuple.Item1))
                            .Where(tuple => (SetParameter(tuple.Item1, tuple.Item2, ResourceData.ReadInt32(109620) != 0) ? 1 : 0) == ResourceData.ReadInt32(109624)),
                        tuple => AddPendingWrite(tuple.Item2, StringResource.ReadString(237292), tuple.Item1, ColumnAlignment.Label, StaticHolder433.Call()));
                }

                if ((int)propertiesRefreshType >= ResourceData.ReadInt32(57368))
                {
                    // Dimensions

                    (string, double, bool) CreateDimensionEntry(FabricationDimensionDefinition definition)
                    {
                        // Builds the parameter name, the part's value and a flag choosing a
                        // numeric or text column for one dimension.
                        string key = GetDimensionKey(definition);
                        double value = Wold.Invoke(part, definition);
                        int isNumber;

                        // When InstanceHolder225 differs from the resource value, the flag comes
                        // from DimensionReader; otherwise it is a fixed resource value.
                        if ((int)InstanceHolder225.Invoke(definition) != ResourceData.ReadInt32(109628))
                        {
                            isNumber = (int)DimensionReader.Invoke(definition) == ResourceData.ReadInt32(109632) ? 1 : 0;
                        }
                        else
                        {
                            isNumber = ResourceData.ReadInt32(109636);
                        }

                        return (key, value, isNumber != 0);
                    }

                    SequenceIterators.ForEach(
                        SharedHolder42.Invoke(part)
                            .Select(definition => CreateDimensionEntry(definition))
                            .Where(tuple => TrySetParameter(tuple.Item1))
                            .Where(tuple => (SetParameter(tuple.Item1, tuple.Item2, ResourceData.ReadInt32(109640) != 0) ? 1 : 0) == ResourceData.ReadInt32(109644)),
                        tuple => AddPendingWrite(tuple.Item2, StringResource.ReadString(237396), tuple.Item1, tuple.Item3 ? ColumnAlignment.Number : ColumnAlignment.Text2, StaticHolder433.Call()));

                    // The && checks the name with TrySetParameter before asking
                    // SelfInstanceHolder1203 about the part, so the name is settled even for parts
                    // that have no ancillary value.
                    if (TrySetParameter(StringResource.ReadString(275464)) && SelfInstanceHolder1203.Invoke(part))
                    {
                        double ancillaryValue = RevitExtensions2.GetFirstAncillaryValue(part);

                        if (!SetParameter(StringResource.ReadString(275464), ancillaryValue, ResourceData.ReadInt32(57372) != 0))
                        {
                            // The categories for this queued parameter come from an array of
                            // resource-defined length with one slot set to a category number also
                            // read from ResourceData.
                            BuiltInCategory[] categories = BuiltInCategoryArrayFactory.CreateBuiltInCategoryArray(ResourceData.ReadInt32(57376));
                            categories[ResourceData.ReadInt32(57380)] = (BuiltInCategory)ResourceData.ReadInt32(57384);

                            AddPendingWrite(ancillaryValue, StringResource.ReadString(237396), StringResource.ReadString(275464), ColumnAlignment.Text2, categories);
                        }
                    }
                }

                if ((int)propertiesRefreshType >= ResourceData.ReadInt32(57388))
                {
                    // Ancillaries

                    (string, string) CreateAncillaryEntry(FabricationAncillaryUsage usage, int usageIndex)
                    {
                        // A token either yields its own text or, when Holder673 reports it, a
                        // value computed from the part, the usage and the token.
                        string GetUsageName(ParameterToken token)
                        {
                            if (!Holder673.Invoke(token))
                            {
                                return InstanceHolder01511.Invoke(token);
                            }

                            return SingletonHolder0736.Call(part, usage, InstanceHolder08010.Invoke(token), ResourceData.ReadInt32(109672) != 0, "");
                        }

                        // The label follows the usage's position, and the value is every token
                        // result joined with no separator, in the cache's token order.
                        return (GetIndexedLabel(usageIndex), SequenceIterators.JoinText(KestrelSlot.Invoke(properties).Select(token => GetUsageName(token)), ""));
                    }

                    SequenceIterators.ForEach(
                        Holder0062.Invoke(part)
                            .Select((usage, usageIndex) => CreateAncillaryEntry(usage, usageIndex))
                            .Where(tuple => TrySetParameter(tuple.Item1))
                            .Where(tuple => (SetParameter(tuple.Item1, tuple.Item2, ResourceData.ReadInt32(109648) != 0) ? 1 : 0) == ResourceData.ReadInt32(109652)),
                        tuple => AddPendingWrite(tuple.Item2, StringResource.ReadString(381966), tuple.Item1, ColumnAlignment.Label, StaticHolder433.Call()));
                }

                if ((int)propertiesRefreshType >= ResourceData.ReadInt32(57392))
                {
                    // Custom data

                    (string, object, CustomDataEntry) CreateItemEntry(CustomDataEntry entry)
                    {
                        // Reads one custom data value with the reader that matches the entry's
                        // data type.
                        FabricationCustomDataType dataType = InstanceHolder0424.Invoke(entry);
                        object value;

                        // The data type is shifted by a resource offset, so only three shifted
                        // values (0, 1 and 2) have readers; any other type throws the exception
                        // built by Slot1182.
                        switch ((int)dataType - ResourceData.ReadInt32(109656))
                        {
                            case 1:
                                value = CustomValueReader.Invoke(part, EntryKeyReader.Invoke(entry));
                                break;
                            case 2:
                                value = Holder834.Invoke(part, EntryKeyReader.Invoke(entry));
                                break;
                            case 0:
                                value = BetaBox.Invoke(part, EntryKeyReader.Invoke(entry));
                                break;
                            default:
                                throw Slot1182.Call();
                        }

                        return (CsvRowWriter.Invoke(entry), value, entry);
                    }

                    // CustomDataChecker is applied before CreateItemEntry, so a value is read only
                    // for entries the checker accepts for this part.
                    SequenceIterators.ForEach(
                        StaticHolder294.Invoke(properties)
                            .Where(entry => TrySetParameter(CsvRowWriter.Invoke(entry)))
                            .Where(entry => CustomDataChecker.Invoke(part, EntryKeyReader.Invoke(entry)))
                            .Select(entry => CreateItemEntry(entry))
                            .Where(tuple => (SetParameter(tuple.Item1, tuple.Item2, ResourceData.ReadInt32(109660) != 0) ? 1 : 0) == ResourceData.ReadInt32(109664)),
                        tuple => AddPendingWrite(tuple.Item2, StringResource.ReadString(237343), tuple.Item1, RevitExtensions2.ToCustomDataKind(InstanceHolder0424.Invoke(tuple.Item3)), StaticHolder433.Call()));
                }

                if (canCreateParameters && pendingWrites.Any())
                {
                    // The result of EnsureParameters replaces canCreateParameters, so once it
                    // returns false no later part in this call tries to create parameters.
                    canCreateParameters = RevitExtensions2.EnsureParameters(document, pendingWrites.Select(tuple => tuple.Item2), parameterGroup, definition => TrySetParameter(InstanceHolder03010.Invoke(definition)));

                    // Only queued names that TrySetParameter now accepts are written again, with
                    // the overwrite flag from ResourceData.
                    SequenceIterators.ForEach(
                        pendingWrites.Where(tuple => TrySetParameter(Holder376.Invoke(tuple.Item2))),
                        tuple => SetParameter(Holder376.Invoke(tuple.Item2), tuple.Item1, ResourceData.ReadInt32(109668) != 0));
                }

                // step counts parts with at least one successful write. When it reaches the
                // resource threshold, callback1 receives the index and the count restarts, so
                // batches are measured in written parts, not visited ones.
                if (anyWritten)
                {
                    step += ResourceData.ReadInt32(57396);

                    if (step >= ResourceData.ReadInt32(57400))
                    {
                        callback1?.Invoke(index);
                        step = ResourceData.ReadInt32(57404);
                    }
                }

                // Progress is reported for every element index, including skipped elements and
                // parts with no writes.
                callback2?.Invoke(index);
            }

            // The final callback1 closes the last batch even when the threshold was not reached;
            // its index is the element count minus a resource value.
            callback1?.Invoke(SingletonHolder532.Invoke(elements) - ResourceData.ReadInt32(57412));

            if (hasChanges)
            {
                Core.Revit.UI.ChangeTracker.Flush();
            }
        }

        /// <summary>
        /// Copies two values from sourceElement into element, and does nothing when element is
        /// itself a fabrication part. The names are the same resource strings
        /// RefreshElementProperties uses for two part values in its second tier.
        /// </summary>
        public static void CopyParameters(this Element element, Element sourceElement)
        {
            if (FabricationPartCaster2.TryCast(element) is not null)
            {
                return;
            }

            FabricationPart sourcePart = FabricationPartCaster2.TryCast(sourceElement);
            Element targetElement = element;

            string name = StringResource.ReadString(89299);
            // A value read from a source fabrication part takes priority; when there is no part or
            // the read gives null, the source's stored parameter value is used. A null result is
            // still passed to SetParameterValue.
            string valueString = (sourcePart is not null ? SentinelHolder053.Call(sourcePart) : null)
                ?? RevitExtensions2.GetParameterValueOrDefault<string>(sourceElement, StringResource.ReadString(89299), null, (ParameterScope)ResourceData.ReadInt32(57416));
            RevitExtensions2.SetParameterValue(targetElement, name, valueString, ResourceData.ReadInt32(57420) != 0, (ParameterScope)ResourceData.ReadInt32(57424));

            // The second value follows the same pattern: the part's own value first, then the
            // source parameter.
            name = StringResource.ReadString(275396);
            valueString = (sourcePart is not null ? InstanceHolder20.Call(sourcePart) : null)
                ?? RevitExtensions2.GetParameterValueOrDefault<string>(sourceElement, StringResource.ReadString(275396), null, (ParameterScope)ResourceData.ReadInt32(57428));
            RevitExtensions2.SetParameterValue(targetElement, name, valueString, ResourceData.ReadInt32(57432) != 0, (ParameterScope)ResourceData.ReadInt32(57436));
        }
    }
}

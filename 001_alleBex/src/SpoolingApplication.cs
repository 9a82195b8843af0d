/*
 * Groups changed fabrication parts by spool assembly and, after the user confirms, queues a merge
 * and a sheet-creation task for each affected assembly. OnStartup builds an updater on
 * FabricationPart changes whose Executed event runs OnDocumentUpdated. That handler fills a map
 * from assembly id to parts and subscribes tasks on typed events; MergePartsIntoSpool is the merge
 * event's callback and applies the part ids to the assembly inside a transaction.
 * RegisterEventHandlers hooks name and status handlers onto the static SpoolChanged event.
 * Delegates are created once and cached in static fields of DelegateCache and AppHandlers.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Spooling;
namespace alleBex {
    internal sealed class SpoolingApplication : SpoolManagerBase {
        public SpoolingApplication(){
        }
        
        /// <summary>
        /// Static readonly, so one merge event with a transaction group exists per process; each
        /// SpoolPartMergeTask subscribed to it is handed to MergePartsIntoSpool.
        /// </summary>
        private static readonly TypedEventBuilder<SpoolPartMergeTask> mergePartsIntoSpoolEvent = new EventBuilder().WithName(InstanceHolder03312.Get()).WithTransactionGroup().CreateTypedBuilder<SpoolPartMergeTask>(new System.Action<SpoolPartMergeTask>(MergePartsIntoSpool));
        
        internal static TypedEventBuilder<SpoolPartMergeTask> MergePartsIntoSpoolEvent {
            get {
                return mergePartsIntoSpoolEvent;
            }
        }

        /// <summary>
        /// Registers the updater only when base startup succeeds; both return values are read from
        /// resource data, not fixed in code.
        /// </summary>
        public override bool OnStartup(Autodesk.Revit.UI.UIControlledApplication application){
            if (base.OnStartup(application)){
                // The updater watches FabricationPart changes; the change-type flag, priority and
                // tag flag all come from resource data.
                ExecutionFailureUpdater updater = new UpdaterBuilder().WithAdditionalInformation(InstanceHolder1042.Get()).WithName(InstanceHolder11712.Get()).WithUpdaterId(StringResource.ReadString(256751)).WithChangeType<FabricationPart>(SingletonHolder18.Get(), ResourceData.ReadInt32(53708) != 0).WithChangePriority((ChangePriority)ResourceData.ReadInt32(53712)).WithTag(ResourceData.ReadInt32(53716) != 0, StringHolder.Text).Build();
                // The ?? stores the delegate on first startup, so every later call attaches the
                // same cached instance instead of a new one.
                updater.Executed += SpoolingApplication.AppHandlers.DocumentUpdated ?? (SpoolingApplication.AppHandlers.DocumentUpdated = new System.EventHandler<UpdaterData>(OnDocumentUpdated));
                TypedEventBuilder<SpoolPartMergeTask> mergeEvent = Holder116.Get();
                // Array length and slot index come from resource data; slots not assigned stay
                // null when the array is passed to WithUpdatersDisabled.
                ExecutionFailureUpdater[] updaters = FilterRuleArrayFactory.CreateArray(ResourceData.ReadInt32(53720));
                updaters[ResourceData.ReadInt32(53724)] = updater;
                mergeEvent.WithUpdatersDisabled(updaters);
                return ResourceData.ReadInt32(53728) != 0;
            }
            return ResourceData.ReadInt32(53732) != 0;
        }
        
        /// <summary>
        /// Runs when the updater fires. It builds partsBySpool in two passes, the connected-element
        /// pass and then the hosted-part pass, and returns early on an empty map or a declined
        /// prompt before any task is queued.
        /// </summary>
        private static void OnDocumentUpdated(System.Object sender, UpdaterData data){
            Dictionary<ElementId, List<FabricationPart>> partsBySpool = PartMapFactory.Get();
            // Materialised once because changedParts is read three times: by the filter chain, by
            // the copy for the first spool id, and by the hosted-part loop.
            List<FabricationPart> changedParts = System.Linq.Enumerable.ToList<FabricationPart>(RevitExtensions2.GetChangedElements<FabricationPart>(data));
            List<FabricationPart> parts = changedParts;
            // Creates the filter delegate on first use and caches it in DelegateCache, so later
            // updates reuse it.
            System.Func<FabricationPart, bool> fabricationFilter = SpoolingApplication.DelegateCache.FabricationFilter;
            if (fabricationFilter == null){
                fabricationFilter = new System.Func<FabricationPart, bool>(SpoolingApplication.DelegateCache.Instance.IsFabricationSpoolable);
                SpoolingApplication.DelegateCache.FabricationFilter = fabricationFilter;
            }
            // Keeps spoolable changed parts, expands each to its connected elements, maps those to
            // ids and takes the first valid one; FirstOrDefault yields null when no id passes.
            ElementId spoolId = System.Linq.Enumerable.FirstOrDefault<ElementId>(System.Linq.Enumerable.Select<Element, ElementId>(System.Linq.Enumerable.SelectMany<FabricationPart, Element>(System.Linq.Enumerable.Where<FabricationPart>(parts, fabricationFilter), SpoolingApplication.DelegateCache.PartElementsSelector ?? (SpoolingApplication.DelegateCache.PartElementsSelector = new System.Func<FabricationPart, System.Collections.Generic.IEnumerable<Element>>(SpoolingApplication.DelegateCache.Instance.GetPartElements))), SpoolingApplication.DelegateCache.ElementIdSelector ?? (SpoolingApplication.DelegateCache.ElementIdSelector = new System.Func<Element, ElementId>(SpoolingApplication.DelegateCache.Instance.ElementToId))), SpoolingApplication.DelegateCache.ElementIdValidator ?? (SpoolingApplication.DelegateCache.ElementIdValidator = new System.Func<ElementId, bool>(SpoolingApplication.DelegateCache.Instance.IsValidElementId)));
            if (RevitExtensions2.IsValid(spoolId)){
                // A fresh copy of all changed parts, not only the spoolable ones, goes under that
                // single id.
                InstanceHolder246.Invoke(partsBySpool, spoolId, new List<FabricationPart>(changedParts));
            }
            Document document = SelfInstanceHolder28.Invoke(data);
            // The hosted-part pass runs only when ServiceHolder01 accepts the document's loaded
            // SpoolingConfigurationData.
            if (ServiceHolder01.Invoke(RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(document))){
                // Only parts passing HasSpoolCategory are enumerated; the try/finally below
                // disposes the enumerator even if an iteration throws.
                System.Collections.Generic.IEnumerator<FabricationPart> enumerator = PartEnumerableHelper.Invoke(System.Linq.Enumerable.Where<FabricationPart>(changedParts, SpoolingApplication.DelegateCache.SpoolPartFilter ?? (SpoolingApplication.DelegateCache.SpoolPartFilter = new System.Func<FabricationPart, bool>(SpoolingApplication.DelegateCache.Instance.HasSpoolCategory))));
                try {
                    while (ViewFilter.Invoke(enumerator)){
                        FabricationPart part = SelfHolder1255.Invoke(enumerator);
                        FabricationHostedInfo hostedInfo = Host032.Invoke(part);
                        // Falls back to SelfHolder127.Get() both when the part has no hosted info
                        // and when the info yields null.
                        ElementId hostId = (hostedInfo == null ? null : SingletonHolder122.Get(hostedInfo)) ?? SelfHolder127.Get();
                        Element host = Holder0532.Invoke(document, hostId);
                        // When the host id does not resolve to an element, ElementIdCache.Cache is
                        // used, and the IsValid check below decides whether the part is grouped.
                        spoolId = host == null ? ElementIdCache.Cache : HolderDB.Get(host);
                        if (RevitExtensions2.IsValid(spoolId)){
                            // GetOrAdd creates a list through CreatePartList only for a new key,
                            // so parts sharing a host id collect in one list; if the id was
                            // already added by the first pass, the part is appended to that copied
                            // list.
                            SentinelHolder054.Invoke(EnumerableExtensions.GetOrAdd<ElementId, System.Collections.Generic.List<FabricationPart>>(partsBySpool, spoolId, SpoolingApplication.DelegateCache.PartsByIdSelector ?? (SpoolingApplication.DelegateCache.PartsByIdSelector = new System.Func<ElementId, System.Collections.Generic.List<FabricationPart>>(SpoolingApplication.DelegateCache.Instance.CreatePartList))), part);
                        }
                    }
                }
                finally {
                    if (enumerator != null){
                        InstanceHolder0177.Invoke(enumerator);
                    }
                }
            }
            // Nothing is shown or queued when neither pass found a valid id.
            if (EnumerableExtensions.IsNullOrEmpty<System.Collections.Generic.KeyValuePair<ElementId, System.Collections.Generic.List<FabricationPart>>>(partsBySpool)){
                return;
            }
            // Cast throws InvalidCastException if any resolved element is not an AssemblyInstance.
            AssemblyInstance[] assemblies = System.Linq.Enumerable.ToArray<AssemblyInstance>(System.Linq.Enumerable.Cast<AssemblyInstance>((System.Collections.IEnumerable)RevitExtensions2.ToElements(Holder0032.Invoke(partsBySpool), document)));
            // The prompt lists the assembly names joined by a separator from resource data;
            // declining returns before any task is subscribed.
            if (!Dialogs.Confirm(Lahar.Get(InstanceHolder0794.Get(), StringExtensions2.JoinWith(System.Linq.Enumerable.Select<AssemblyInstance, string>(assemblies, SpoolingApplication.DelegateCache.AssemblyNameSelector ?? (SpoolingApplication.DelegateCache.AssemblyNameSelector = new System.Func<AssemblyInstance, string>(SpoolingApplication.DelegateCache.Instance.GetAssemblyName))), StringResource.ReadString(1354))), StaticHolder1175.Get())){
                return;
            }
            AssemblyInstance[] assemblyArray = assemblies;
            // Start index and step are read from resource data rather than fixed in code.
            for (System.Int32 id = ResourceData.ReadInt32(53736); id < (System.Int32)AssemblyInstanceArrayLength.GetLength(assemblyArray); id += ResourceData.ReadInt32(53740)){
                AssemblyInstance assembly = assemblyArray[id];
                ElementId assemblyId = SingletonHolder1314.Invoke(assembly);
                TypedEventBuilder<SpoolPartMergeTask> mergeEvent = Holder116.Get();
                SpoolPartMergeTask mergeTask = new SpoolPartMergeTask();
                InstanceHolder05712.Invoke(mergeTask, assemblyId);
                // The task carries the parts stored for this assembly id; for example, a map entry
                // 100 → parts 5 and 7 gives a task with assembly 100 and ids [5, 7].
                Holder0713.Invoke(mergeTask, System.Linq.Enumerable.ToArray<ElementId>(System.Linq.Enumerable.Select<FabricationPart, ElementId>(SingletonHolder02810.Invoke(partsBySpool, assemblyId), SpoolingApplication.DelegateCache.PartIdSelector ?? (SpoolingApplication.DelegateCache.PartIdSelector = new System.Func<FabricationPart, ElementId>(SpoolingApplication.DelegateCache.Instance.GetFabricationElementId)))));
                mergeEvent.Subscribe(mergeTask);
                TypedEventBuilder<SpoolManagerBase.CreateViewSheetTask> sheetEvent = SharedHolder1110.Get();
                SpoolManagerBase.CreateViewSheetTask sheetTask = new SpoolManagerBase.CreateViewSheetTask();
                Holder0866.Invoke(sheetTask, assemblyId);
                SheetNameSetter.Invoke(sheetTask, SingletonHolder046.Invoke(assembly));
                // Gets the same value from the merge event that MergePartsIntoSpool passes to
                // Transact, so sheet creation and the merge share it.
                SelfHolder472.Invoke(sheetTask, StaticHolder1022.Invoke(Holder116.Get()));
                sheetEvent.Subscribe(sheetTask);
            }
        }
        
        /// <summary>
        /// Resolves the task's ids to elements in the task's document and keeps only usable ones.
        /// It returns without opening a transaction when none remain, otherwise loads the target
        /// assembly and runs ApplyAssemblyIds inside RevitExtensions2.Transact.
        /// </summary>
        private static void MergePartsIntoSpool(SpoolPartMergeTask task){
            // Transact takes a parameterless Action, so the assembly and ids travel in a
            // SpoolAssemblyState instance whose method is passed instead.
            SpoolingApplication.SpoolAssemblyState state = new SpoolingApplication.SpoolAssemblyState();
            SpoolingApplication.SpoolAssemblyState spoolState = state;
            System.Collections.Generic.IEnumerable<Element> elements = RevitExtensions2.ToElements(Encoder2.Invoke(task), Holder031.Invoke(task));
            System.Func<Element, bool> spoolElementFilter = SpoolingApplication.DelegateCache.SpoolElementFilter;
            if (spoolElementFilter == null){
                spoolElementFilter = new System.Func<Element, bool>(SpoolingApplication.DelegateCache.Instance.IsSpoolElement);
                SpoolingApplication.DelegateCache.SpoolElementFilter = spoolElementFilter;
            }
            spoolState.ElementIds = System.Linq.Enumerable.ToArray<ElementId>(RevitExtensions2.ToElementIds(System.Linq.Enumerable.Where<Element>(elements, spoolElementFilter)));
            if (EnumerableExtensions.IsNullOrEmpty<ElementId>(state.ElementIds)){
                return;
            }
            // The assembly is looked up in the same document the elements came from.
            state.Assembly = AssemblyInstanceCaster.ToAssemblyInstance(Holder0532.Invoke(Holder031.Invoke(task), TaskAssemblyIdGetter.Invoke(task)));
            TransactionStatus status = RevitExtensions2.Transact(Holder031.Invoke(task), StaticHolder1022.Invoke(Holder116.Get()), new System.Action(state.ApplyAssemblyIds));
        }
        
        /// <summary>
        /// Attaches the name handler and the status handler, in that order, to the static
        /// SpoolChanged event; each delegate is cached after first creation.
        /// </summary>
        protected override void RegisterEventHandlers(){
            SpoolManagerBase.SpoolChangedHandler nameHandler = SpoolingApplication.AppHandlers.SpoolUpdater;
            if (nameHandler == null){
                nameHandler = new SpoolManagerBase.SpoolChangedHandler(OnSpoolNameChanged);
                SpoolingApplication.AppHandlers.SpoolUpdater = nameHandler;
            }
            SpoolManagerBase.SpoolChanged += nameHandler;
            SpoolManagerBase.SpoolChanged += SpoolingApplication.AppHandlers.ChangeUpdater ?? (SpoolingApplication.AppHandlers.ChangeUpdater = new SpoolManagerBase.SpoolChangedHandler(OnSpoolStatusChanged));
        }
        [System.Serializable]
        internal sealed class DelegateCache {
            public static System.Func<FabricationPart, bool> FabricationFilter;
            public static System.Func<FabricationPart, System.Collections.Generic.IEnumerable<Element>> PartElementsSelector;
            public static System.Func<Element, ElementId> ElementIdSelector;
            public static System.Func<ElementId, bool> ElementIdValidator;
            public static System.Func<FabricationPart, bool> SpoolPartFilter;
            public static System.Func<ElementId, System.Collections.Generic.List<FabricationPart>> PartsByIdSelector;
            public static System.Func<AssemblyInstance, string> AssemblyNameSelector;
            public static System.Func<FabricationPart, ElementId> PartIdSelector;
            public static System.Func<Element, bool> SpoolElementFilter;
            public static readonly DelegateCache Instance = SingletonHolder0365.Get();
            public DelegateCache(){
            }
            
            /// <summary>
            /// Converts IsUsableElement to 0 or 1 and compares it with a value from resource data,
            /// so which outcome passes is set there.
            /// </summary>
            internal bool IsFabricationSpoolable(FabricationPart part){
                return (RevitExtensions2.IsUsableElement(part) ? 1 : 0) == ResourceData.ReadInt32(109032);
            }
            
            /// <summary>
            /// Follows the part's connectors, filtered by
            /// ConnectorPredicateHolder.ConnectorPredicate, to the elements they reach.
            /// </summary>
            internal System.Collections.Generic.IEnumerable<Element> GetPartElements(FabricationPart part){
                return RevitExtensions2.GetConnectedElements(part, ConnectorPredicateHolder.ConnectorPredicate);
            }
            
            internal ElementId ElementToId(Element element){
                return HolderDB.Invoke(element);
            }
            
            internal bool IsValidElementId(ElementId elementId){
                return RevitExtensions2.IsValid(elementId);
            }
            
            /// <summary>
            /// Compares the part's built-in category as an integer with a category code from
            /// resource data.
            /// </summary>
            internal bool HasSpoolCategory(FabricationPart part){
                return (System.Int32)RevitExtensions2.GetBuiltInCategory(part) == ResourceData.ReadInt32(109036);
            }
            
            /// <summary>
            /// Takes the ElementId only to match the factory shape GetOrAdd needs; the list comes
            /// from InstanceHolder0275.Get().
            /// </summary>
            internal System.Collections.Generic.List<FabricationPart> CreatePartList(ElementId elementId){
                return InstanceHolder0275.Get();
            }
            
            internal System.String GetAssemblyName(AssemblyInstance assembly){
                return SingletonHolder046.Invoke(assembly);
            }
            
            internal ElementId GetFabricationElementId(FabricationPart fabricationPart){
                return SingletonHolder1314.Invoke(fabricationPart);
            }
            
            /// <summary>
            /// Same 0/1 comparison as IsFabricationSpoolable, against its own resource value.
            /// </summary>
            internal bool IsSpoolElement(Element element){
                return (RevitExtensions2.IsUsableElement(element) ? 1 : 0) == ResourceData.ReadInt32(109040);
            }
        }
        
        /// <summary>
        /// Carries the state ApplyAssemblyIds needs, because Transact accepts only a parameterless
        /// Action.
        /// </summary>
        private sealed class SpoolAssemblyState {
            public AssemblyInstance Assembly;
            public ElementId[] ElementIds;
            public SpoolAssemblyState(){
            }
            
            internal void ApplyAssemblyIds(){
                SelfHolder0263.Invoke(Assembly, ElementIds);
            }
        }
        
        /// <summary>
        /// Caches the handler delegates so each is built once and reused across startups and
        /// registrations.
        /// </summary>
        static class AppHandlers {
            public static System.EventHandler<UpdaterData> DocumentUpdated;
            public static SpoolManagerBase.SpoolChangedHandler SpoolUpdater;
            public static SpoolManagerBase.SpoolChangedHandler ChangeUpdater;
        }
        
        /// <summary>
        /// Checks two action sets, each of two actions taken from resource data, in order. A match
        /// in the first writes the assembly's name onto the spool elements; only if that fails, a
        /// match in the second writes an empty name.
        /// </summary>
        private static void OnSpoolNameChanged(System.Object sender, SpoolManagerBase.SpoolChangedEventArgs args){
            SpoolManagerBase.SpoolAction action = Tarn.Invoke(args);
            SpoolManagerBase.SpoolAction[] renameActions = new SpoolManagerBase.SpoolAction[ResourceData.ReadInt32(53744)];
            renameActions[ResourceData.ReadInt32(53748)] = (SpoolManagerBase.SpoolAction) ResourceData.ReadInt32(53752);
            renameActions[ResourceData.ReadInt32(53756)] = (SpoolManagerBase.SpoolAction) ResourceData.ReadInt32(53760);
            if (EnumerableExtensions.IsAnyOf<SpoolManagerBase.SpoolAction>(action, renameActions)){
                // The name comes from the assembly found in the document through the event
                // arguments.
                SpoolingExtensions.ApplySpoolName(SpoolElementsGetter.Invoke(args), SingletonHolder046.Invoke(args.FindAssemblyInDocument(InstanceHolder0906.Invoke(args))));
                return;
            }
            SpoolManagerBase.SpoolAction currentAction = Tarn.Invoke(args);
            SpoolManagerBase.SpoolAction[] clearActions = new SpoolManagerBase.SpoolAction[ResourceData.ReadInt32(53764)];
            clearActions[ResourceData.ReadInt32(53768)] = (SpoolManagerBase.SpoolAction) ResourceData.ReadInt32(53772);
            clearActions[ResourceData.ReadInt32(53776)] = (SpoolManagerBase.SpoolAction) ResourceData.ReadInt32(53780);
            if (EnumerableExtensions.IsAnyOf<SpoolManagerBase.SpoolAction>(currentAction, clearActions)){
                SpoolingExtensions.ApplySpoolName(SpoolElementsGetter.Invoke(args), "");
            }
        }
        
        /// <summary>
        /// Acts only on the single action code read from resource data. The sender is cast to
        /// Document to load its configuration, and the configured status value is written to every
        /// spool element.
        /// </summary>
        private static void OnSpoolStatusChanged(System.Object sender, SpoolManagerBase.SpoolChangedEventArgs args){
            if ((System.Int32) Tarn.Invoke(args) != ResourceData.ReadInt32(53784)){
                return;
            }
            SpoolingApplication.ParameterWriter writer = new SpoolingApplication.ParameterWriter();
            SpoolingConfigurationData configuration = RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(DocumentCaster.Cast(sender));
            writer.ParameterValue = StatusAfterDisassembleConverter.Invoke(configuration);
            // Nothing is written when Holder0123 rejects the configuration or the configured value
            // is null or empty.
            if (Holder0123.Invoke(configuration) && !StringExtensions.IsNullOrEmpty(writer.ParameterValue)){
                SequenceIterators.ForEach<Element>(SpoolElementsGetter.Invoke(args), new System.Action<Element>(writer.SetParameter));
            }
        }
        
        /// <summary>
        /// Holds the value so SetParameter fits Action&lt;Element&gt; for ForEach.
        /// </summary>
        private sealed class ParameterWriter {
            public System.String ParameterValue;
            public ParameterWriter(){
            }
            
            internal void SetParameter(Element element){
                // Parameter name, flag and scope all come from resource data; each element is
                // written with the same ParameterValue.
                System.Boolean parameterSet = RevitExtensions2.SetParameterValue(element, StringResource.ReadString(237701), ParameterValue, ResourceData.ReadInt32(109044) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope) ResourceData.ReadInt32(109048));
            }
        }
    }
}

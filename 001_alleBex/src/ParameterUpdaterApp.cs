/*
 * Registers Revit updaters at startup and routes their notifications to handlers that copy
 * parameter values between connected elements and refresh fabrication properties. The static
 * constructor builds two typed events: one runs each ParameterTask through Execute, the other
 * passes each ParameterCopyTask to CarryOverParameters. In OnStartup, a change on a carry-over
 * category reaches OnElementsChanged, which picks a connected source element and subscribes a copy
 * task. That task's copier later calls back into SyncCarryOverParameters. Separate updaters
 * refresh element properties and push cached fabrication data onto changed parts.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Mechanical.Revit.PropertiesPanel;

#endregion

namespace alleBex
{
    internal sealed partial class ParameterUpdaterApp : IAppLifecycle
    {
        #region Fields
        /// <summary>
        /// Both event builders are assigned once, in the static constructor, and are read through
        /// the properties below.
        /// </summary>
        private static readonly TypedEventBuilder<ParameterTask> parameterUpdateEvent;
        private static readonly TypedEventBuilder<ParameterCopyTask> carryOverPropertyEvent;
        #endregion

        static ParameterUpdaterApp()
        {
            // Enabled starts from a resource flag when the type loads; any nonzero value turns it
            // on.
            Enabled = ResourceData.ReadInt32(58072) != 0;
            // The queue filter ignores both the queued tasks and the new task, so it returns the
            // same Catalog.Get() result for every task.
            parameterUpdateEvent = new EventBuilder()
                .WithName(InstanceHolder0605.Get())
                .CreateTypedBuilder<ParameterTask>(task => task.Execute())
                .WithQueueFilter((queuedTasks, task) => Catalog.Get());
            carryOverPropertyEvent = new EventBuilder()
                .WithName(SingletonHolder792.Get())
                .CreateTypedBuilder<ParameterCopyTask>(CarryOverParameters);
        }

        #region Properties
        internal static bool Enabled { get; set; }

        public static TypedEventBuilder<ParameterTask> ParameterUpdateEvent => parameterUpdateEvent;

        internal static ExecutionFailureUpdater CarryOverPropertyUpdater { get; set; }

        internal static TypedEventBuilder<ParameterCopyTask> CarryOverPropertyEvent => carryOverPropertyEvent;
        #endregion

        #region Startup
        public bool OnStartup(UIControlledApplication application)
        {
            DockablePaneRegistry.RegisterPane<PropertiesDockablePane, PropertiesGridControl>();
            // This updater gets one trigger per carry-over category, each paired with the change
            // type from SingletonHolder18.
            UpdaterBuilder carryOverBuilder = new UpdaterBuilder()
                .WithAdditionalInformation(SingletonHolder792.Get())
                .WithName(ServiceHolder092.Get())
                .WithUpdaterId(StringResource.ReadString(276610))
                .WithChangePriority((ChangePriority)ResourceData.ReadInt32(58004));

            HashSet<BuiltInCategory> categories = CarryOverCategories.Get();
            SlotHolder0752.Get(carryOverBuilder
                .WithTriggers(categories.Select(category => new UpdaterTrigger(InstanceHolder12511.Get(category), SingletonHolder18.Get())))
                .Build());
            // OnElementsChanged is attached to the updater returned by Holder1154.Get(), and that
            // same updater is placed in the copy event's array below.
            Holder1154.Get().Executed += OnElementsChanged;

            TypedEventBuilder<ParameterCopyTask> carryOverEvent = InstanceHolder0789.Get();
            // Both the array length and the slot index come from resource data, so the index must
            // stay below the length or the assignment throws.
            ExecutionFailureUpdater[] carryOverDisabled = FilterRuleArrayFactory.CreateArray(ResourceData.ReadInt32(58008));
            carryOverDisabled[ResourceData.ReadInt32(58012)] = Holder1154.Get();
            carryOverEvent.WithUpdatersDisabled(carryOverDisabled);

            // GetCategoryTriggers yields two triggers per category, one for each change type.
            // Exceptions thrown inside this updater go to HandleUpdaterException.
            ExecutionFailureUpdater refreshUpdater = new UpdaterBuilder()
                .WithAdditionalInformation(KryptonSlot.Get())
                .WithName(RefreshUpdaterName.Get())
                .WithUpdaterId(StringResource.ReadString(276683))
                .WithChangePriority((ChangePriority)ResourceData.ReadInt32(58016))
                .WithTriggers(CarryOverCategories.Get().SelectMany(GetCategoryTriggers))
                .WithExceptionHandler(HandleUpdaterException)
                .Build();
            refreshUpdater.Executed += OnRefreshProperties;

            TypedEventBuilder<ParameterTask> parameterEvent = Holder1258.Get();
            ExecutionFailureUpdater[] parameterDisabled = FilterRuleArrayFactory.CreateArray(ResourceData.ReadInt32(58020));
            // The refresh updater just built is the one stored in the parameter event's array.
            parameterDisabled[ResourceData.ReadInt32(58024)] = refreshUpdater;
            parameterEvent.WithUpdatersDisabled(parameterDisabled);

            // No variable keeps this updater; the Executed subscription to
            // OnFabricationPartsChanged is its only link in this code.
            new UpdaterBuilder()
                .WithAdditionalInformation(EtaCell.Get())
                .WithName(SharedHolder03.Get())
                .WithUpdaterId(StringResource.ReadString(276756))
                .WithChangePriority((ChangePriority)ResourceData.ReadInt32(58028))
                .WithChangeType<FabricationPart>(ThreadScheduler.Get(), ResourceData.ReadInt32(58032) != 0)
                .Build().Executed += OnFabricationPartsChanged;

            return ResourceData.ReadInt32(58036) != 0;
        }

        public void OnShutdown(UIControlledApplication application)
        {
        }

        /// <summary>
        /// Builds an array whose length comes from resource data and fills two resource-given slots
        /// with triggers for the same category but different change types.
        /// </summary>
        private static IEnumerable<UpdaterTrigger> GetCategoryTriggers(BuiltInCategory category)
        {
            UpdaterTrigger[] triggers = ElementRuleArrayFactory.CreateArray(ResourceData.ReadInt32(109932));
            triggers[ResourceData.ReadInt32(109936)] = new UpdaterTrigger(InstanceHolder12511.Get(category), SingletonHolder18.Get());
            triggers[ResourceData.ReadInt32(109940)] = new UpdaterTrigger(InstanceHolder12511.Get(category), ThreadScheduler.Get());
            return triggers;
        }

        /// <summary>
        /// Only exceptions that SehExceptionCaster recognises produce a suppressible dialog naming
        /// the properties-grid and parameter-sync commands. Each branch returns its own resource
        /// flag.
        /// </summary>
        private static bool HandleUpdaterException(Exception exception)
        {
            if (SehExceptionCaster.AsSehException(exception) != null)
            {
                _ = MessageDialogs.ShowSuppressibleMessage(null, new PropertiesGridCommand().CommandName,
                    NameQuoter.Get(SingletonHolder0966.Get(), StringResource.ReadString(382055), new PropertiesGridCommand().CommandName, new ParameterSyncCommand().CommandName),
                    InstanceHolder0852.Get(), null, null, ResourceData.ReadInt32(109944) != 0, (MessageDialogs.DialogIcon)ResourceData.ReadInt32(109948));
                return ResourceData.ReadInt32(109952) != 0;
            }
            return ResourceData.ReadInt32(109956) != 0;
        }
        #endregion

        #region Updater Event Handlers
        /// <summary>
        /// Runs the CopyParameters method of the object SingletonHolder0096 gives for the task
        /// inside RevitExtensions2.Transact, and discards the result.
        /// </summary>
        private static void CarryOverParameters(ParameterCopyTask task)
        {
            _ = RevitExtensions2.Transact(Holder031.Invoke(task), SharedHolder1212.Invoke(task), SingletonHolder0096.Invoke(task).CopyParameters);
        }

        /// <summary>
        /// Does no copying itself: it chooses a source and queues a task, so the copy runs later
        /// through CarryOverPropertyEvent.
        /// </summary>
        private static void OnElementsChanged(object sender, UpdaterData data)
        {
            Document document = SelfInstanceHolder28.Invoke(data);
            // The changed ids are resolved to elements in the updater's document and then filtered
            // by Holder995.
            Element[] changedElements = Holder995.Get(FontLoader.Get(document, RevitExtensions2.GetAllElementIds(data).ToArray())).ToArray();
            // A hash set keeps the membership test in the source search below cheap for each
            // connected element.
            HashSet<ElementId> changedIds = EnumerableExtensions.ToHashSet<ElementId>(RevitExtensions2.ToElementIds(changedElements));

            // Takes the first element connected to any changed element whose membership in the
            // changed set matches the resource value and whose category is a carry-over category.
            // For example, if A and B changed and A connects to C, C is checked before anything
            // connected to B.
            Element source = changedElements
                .SelectMany(element => RevitExtensions2.GetConnectedElements(element, ConnectorPredicateHolder.ConnectorPredicate))
                .Where(element => (HostSetContains.Invoke(changedIds, SingletonHolder1314.Invoke(element)) ? 1 : 0) == ResourceData.ReadInt32(109964))
                .Where(element => Holder485.Invoke(CarryOverCategories.Get(), RevitExtensions2.GetBuiltInCategory(element)))
                .FirstOrDefault();
            // With no qualifying connected element, no task is queued.
            if (source == null)
            {
                return;
            }

            string value = SingletonHolder046.Invoke(source);
            // For fabrication parts, ServiceHolder292's value passes through DefaultIfEmpty, with
            // the source's general value as the fallback.
            FabricationPart part = FabricationPartCaster2.TryCast(source);
            if (part != null)
            {
                value = StringExtensions.DefaultIfEmpty(ServiceHolder292.Invoke(part), value);
            }

            TypedEventBuilder<ParameterCopyTask> carryOverEvent = InstanceHolder0789.Get();
            // The task is built from a label taken from the copy event, a resource string and the
            // chosen value.
            var task = new ParameterCopyTask(SingletonHolder055.Get(StaticHolder1022.Invoke(InstanceHolder0789.Get()), StringResource.ReadString(276829), value));
            var copier = new ParameterCopier2();
            // The copier receives the source, the changed elements as targets, the fabrication
            // properties data and the sync callback, all before it is attached to the task and
            // queued.
            SharedHolder612.Invoke(copier, source);
            Holder12411.Invoke(copier, changedElements);
            SingletonHolder1278.Invoke(copier, StaticHolder1003.Invoke(FabricationExtensions.GetPropertiesData(document)));
            SelfInstanceHolder1222.Invoke(copier, SyncCarryOverParameters);
            TaskCopierAssigner.Invoke(task, copier);
            carryOverEvent.Subscribe(task);
        }

        /// <summary>
        /// Copies only onto targets that pass SingletonHolder12313 and IsModifiableElement; other
        /// targets are skipped silently.
        /// </summary>
        private static void SyncCarryOverParameters(ParameterCopier2 copier)
        {
            Element[] targets = FernNookHolder.Invoke(copier);
            SequenceIterators.ForEach<Element>(
                targets.Where(element => SingletonHolder12313.Invoke(element)).Where(element => IsModifiableElement(element)),
                element => FabricationExtensions.CopyParameters(element, Cluster.Invoke(copier)));
        }

        /// <summary>
        /// Makes two refresh passes over two element sets drawn from the same update data, each
        /// with its own refresh type.
        /// </summary>
        private static void OnRefreshProperties(object sender, UpdaterData data)
        {
            Document document = SelfInstanceHolder28.Invoke(data);
            FabricationExtensions.RefreshElementProperties(document, RevitExtensions2.ToElements(Holder1323.Invoke(data), document).ToArray(),
                (FabricationExtensions.PropertiesRefreshType)ResourceData.ReadInt32(58040), null, IntActionHolder.Callback);
            FabricationExtensions.RefreshElementProperties(document, RevitExtensions2.ToElements(InstanceHolder852.Invoke(data), document).ToArray(),
                (FabricationExtensions.PropertiesRefreshType)ResourceData.ReadInt32(58044), null, IntActionHolder.Callback);
        }

        private static void OnFabricationPartsChanged(object sender, UpdaterData data)
        {
            // The properties cache is fetched once per notification and shared by every changed
            // part.
            FabricationPropertiesCache cache = FabricationExtensions.GetPropertiesData(SelfInstanceHolder28.Invoke(data));
            IEnumerator<FabricationPart> parts = PartEnumerableHelper.Invoke(RevitExtensions2.GetChangedElements<FabricationPart>(data));
            // The lookup writes value by ref, and InstanceHolder072 receives it only when
            // DictionaryLookup reports success.
            int value = 0;
            try
            {
                while (ViewFilter.Invoke(parts))
                {
                    FabricationPart part = SelfHolder1255.Invoke(parts);
                    // The key is a string parameter of the part, and an empty string is used when
                    // the parameter is absent.
                    if (DictionaryLookup.Invoke(SentinelHolder64.Invoke(cache),
                        RevitExtensions2.GetParameterValueOrDefault<string>(part, StringResource.ReadString(237701), "", (ParameterScope)ResourceData.ReadInt32(58048)), ref value))
                    {
                        InstanceHolder072.Invoke(part, value);
                    }

                    CustomDataEntry[] entries = StaticHolder294.Invoke(cache);
                    // The start index and the step both come from resource data; the bound is the
                    // entry array's length.
                    for (int i = ResourceData.ReadInt32(58052); i < (int)ElementArrayLengthReader.GetLength(entries); i += ResourceData.ReadInt32(58068))
                    {
                        CustomDataEntry entry = entries[i];
                        // Entries whose parameter the part lacks are skipped.
                        if (RevitExtensions2.TryGetParameter(part, CsvRowWriter.Invoke(entry), out Parameter parameter, (ParameterScope)ResourceData.ReadInt32(58056)))
                        {
                            // The set goes through RetryHelper with two resource-given numbers,
                            // and its result is ignored.
                            _ = RetryHelper.TryExecute(
                                () => RevitExtensions2.SetPartParameter(part, CustomDataIdReader.Invoke(entry), RevitExtensions2.AsDisplayString(parameter, ResourceData.ReadInt32(109968) != 0), InstanceHolder0424.Invoke(entry)),
                                null, null, ResourceData.ReadInt32(58060), ResourceData.ReadInt32(58064));
                        }
                    }
                }
            }
            finally
            {
                // The enumerator is released in finally, so it is released even when a parameter
                // write throws partway through the parts.
                if (parts != null)
                {
                    InstanceHolder0177.Invoke(parts);
                }
            }
        }
        #endregion
    }
}

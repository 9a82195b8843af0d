/*
 * Tracks Revit assembly instances used as spools and keeps a per-document cache of each one's
 * state. The cache maps document key, then assembly id, to a tuple of name, second value, package
 * value and member-id set. Updater callbacks react to assemblies being created, retyped, deleted
 * or changing members. They diff membership against the cache, queue SpoolingTask work through
 * AddRemoveSpoolElementsEvent, or rename spool views. LoadDocumentSpoolCache fills the cache,
 * UpdateSpoolCache and OnSpoolChanged refresh it, and GetSpoolCacheEntry only reads it. Sheet
 * creation runs through queued task events, and RaiseSpoolChanged fills event args with member
 * elements before notifying subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal abstract partial class SpoolManagerBase : IAppLifecycle
    {
        /// <summary>
        /// Each concrete subclass must implement this to attach the handlers defined in this class
        /// to their sources.
        /// </summary>
        protected abstract void RegisterEventHandlers();

        /// <summary>
        /// Queued sheet-creation event; before a task is queued, DuplicateTaskCheck calls
        /// ShouldSkipViewSheetTask with the tasks already waiting, so that method decides whether
        /// the new task is dropped.
        /// </summary>
        internal static TypedEventBuilder<CreateViewSheetTask> CreateViewSheetEvent { get; } = new EventBuilder()
            .WithName(SingletonHolder0203.Get())
            .CreateTypedBuilder<CreateViewSheetTask>(CreateViewSheet)
            .WithQueueFilter(new DuplicateTaskCheck<CreateViewSheetTask>(ShouldSkipViewSheetTask));

        /// <summary>
        /// Queued event for package sheets; it has no queue filter, so repeated tasks for the same
        /// package are all queued.
        /// </summary>
        internal static TypedEventBuilder<PreFabPackageViewSheetTask> CreatePreFabPackageViewSheetEvent { get; } = new EventBuilder()
            .WithName(InstanceHolder06713.Get())
            .CreateTypedBuilder<PreFabPackageViewSheetTask>(CreatePreFabPackageViewSheet);

        /// <summary>
        /// Queued event for membership edits, built with WithTransactionGroup so the work of
        /// AddRemoveSpoolElements is grouped; OnAssemblyMembersChanged is the producer of its
        /// SpoolingTask items.
        /// </summary>
        public static TypedEventBuilder<SpoolingTask> AddRemoveSpoolElementsEvent { get; } = new EventBuilder()
            .WithName(InstanceHolder080.Get())
            .WithTransactionGroup()
            .CreateTypedBuilder<SpoolingTask>(AddRemoveSpoolElements);

        /// <summary>
        /// Settable hook for an updater tied to the add/remove event; nothing in this class assigns
        /// it.
        /// </summary>
        internal static ExecutionFailureUpdater AddRemoveSpoolElementsUpdater { get; set; }

        public void OnShutdown(UIControlledApplication application)
        {
        }

        /// <summary>
        /// Queue filter for CreateViewSheetTask: the bool it returns is read from ResourceData in
        /// every branch, so the meaning of each outcome lives there, not in literals.
        /// </summary>
        private static bool ShouldSkipViewSheetTask(CreateViewSheetTask[] queuedTasks, CreateViewSheetTask viewSheetTask)
        {
            // A task with an empty Lochan value cannot be shown in the prompt, so it is rejected
            // with an exception rather than filtered.
            if (StringExtensions.IsNullOrEmpty(Lochan.Invoke(viewSheetTask)))
            {
                throw StaticHolder08.Get(StringResource.ReadString(208388));
            }

            // Any queued task whose assembly id SingletonHolder04311 matches against this task's
            // id decides the result at once, before the document is touched.
            if (queuedTasks.Any(queuedTask => SingletonHolder04311.Get(AssemblyIdAccessor.Invoke(viewSheetTask), AssemblyIdAccessor.Invoke(queuedTask))))
            {
                return ResourceData.ReadInt32(45964) != 0;
            }

            // Resolves the task's assembly through Holder0532 and AssemblyInstanceCaster, then
            // asks FindSpoolSheet whether a sheet already exists for it; a null sheet falls
            // through to the last return.
            ViewSheet sheet = SpoolingExtensions.FindSpoolSheet(AssemblyInstanceCaster.ToAssemblyInstance(Holder0532.Invoke(Holder031.Invoke(viewSheetTask), AssemblyIdAccessor.Invoke(viewSheetTask))));
            if (sheet != null)
            {
                // The prompt is skipped when PromptSkipAccessor is true; otherwise the
                // suppressible dialog decides, with its default and icon read from ResourceData.
                if (PromptSkipAccessor.Invoke(viewSheetTask) || MessageDialogs.ShowSuppressibleMessage(
                        null,
                        Lochan.Invoke(viewSheetTask),
                        MessageFormatter.Get(JadeAnchorHolder.Get(), SpoolNumberAccessor.Invoke(viewSheetTask), InstanceHolder07610.Invoke(viewSheetTask)),
                        SingletonHolder0186.Get(),
                        SingletonHolder0742.Get(),
                        SingletonHolder0658.Get(),
                        ResourceData.ReadInt32(45968) != 0,
                        (MessageDialogs.DialogIcon)ResourceData.ReadInt32(45972)))
                {
                    // When a sheet exists and the prompt passes, the existing sheet's title block
                    // names are copied onto the task. With no title block, both names fall back to
                    // StringHolder.Text, so later steps see that value instead of null.
                    FamilyInstance titleBlock = RevitExtensions2.GetTitleBlock(sheet);
                    InstanceHolder795.Invoke(viewSheetTask, titleBlock != null ? RevitExtensions2.GetDisplayName(titleBlock) : StringHolder.Text);
                    Holder703.Invoke(viewSheetTask, titleBlock != null ? RevitExtensions2.GetTypeName(titleBlock) : StringHolder.Text);
                    return ResourceData.ReadInt32(45976) != 0;
                }
            }

            return ResourceData.ReadInt32(45980) != 0;
        }

        /// <summary>
        /// Event body for CreateViewSheetEvent; it returns silently when the id no longer resolves
        /// to an assembly, for example if it was deleted after the task was queued.
        /// </summary>
        private static void CreateViewSheet(CreateViewSheetTask viewSheetTask)
        {
            Element element = Holder0532.Invoke(Holder031.Invoke(viewSheetTask), AssemblyIdAccessor.Invoke(viewSheetTask));
            AssemblyInstance assembly = AssemblyInstanceCaster2.AsAssemblyInstance(element);
            if (assembly == null)
            {
                return;
            }

            // The spooler is built from Holder934, the task's document, title block family and
            // JigSaw value; TryExecute then runs the three steps in order. SetSpoolContext must
            // precede AttachSpoolManager and GenerateViews, because those two work on the context
            // it sets.
            AssemblyViewSpooler writer = ServiceHolder23.Invoke(Holder934.Get(), Holder031.Invoke(viewSheetTask), TitleBlockFamilyAccessor.Invoke(viewSheetTask), JigSaw.Invoke(viewSheetTask));
            writer.TryExecute(
                out _,
                () => writer.SetSpoolContext(assembly, SpoolNumberAccessor.Invoke(viewSheetTask), ElementIdsHolder.ElementIds),
                () => writer.AttachSpoolManager(SpoolManagerDataHolder.SpoolManagerData),
                writer.GenerateViews,
                ResourceData.ReadInt32(45984) != 0);
        }

        /// <summary>
        /// Wraps the package rename in a TransactionGroup whose name Lahar formats from the
        /// package's Alert value; ScrollGutter runs on the group before TryRename and Holder067
        /// after it, and the using block disposes the group even if renaming throws.
        /// </summary>
        private static void CreatePreFabPackageViewSheet(PreFabPackageViewSheetTask packageTask)
        {
            using (TransactionGroup group = ServiceHolder402.Get(Holder031.Invoke(packageTask), Lahar.Get(SharedHolder1072.Get(), Alert.Invoke(SingletonHolder0606.Invoke(packageTask)))))
            {
                ScrollGutter.Invoke(group);
                SingletonHolder0606.Invoke(packageTask).TryRename(out _);
                Holder067.Invoke(group);
            }
        }

        /// <summary>
        /// Settings below are built from a name and two flags read from ResourceData; some also
        /// take a description string or a factory for the default value.
        /// </summary>
        internal static Setting<bool> AllowPreFabPackageUpdates { get; } = new Setting<bool>(StringResource.ReadString(209615), ResourceData.ReadInt32(46164) != 0, ResourceData.ReadInt32(46168) != 0, null, null);

        private static Setting<bool?> PreFabPackageBlockOverride { get; } = new Setting<bool?>(StringResource.ReadString(209688), ResourceData.ReadInt32(46172) != 0, ResourceData.ReadInt32(46176) != 0, null, null);

        /// <summary>
        /// Logs the current value of the SingletonHolder008 setting, then only when it is false
        /// sets it and subscribes a deferred callback through Holder0744 that assigns it again
        /// later; when it is already true, nothing is subscribed.
        /// </summary>
        internal static void CheckPreFabAddedToSpool()
        {
            StaticHolder91.Get()?.LogInfo(NameQuoter.Get(StringResource.ReadString(208483), StringResource.ReadString(208540), StringResource.ReadString(208605), SingletonHolder008.Get().Value));
            if (!SingletonHolder008.Get().Value)
            {
                SingletonHolder008.Get().Value = ResourceData.ReadInt32(45988) != 0;
                Holder0744.Get().Subscribe(StringResource.ReadString(208656), () => SingletonHolder008.Get().Value = ResourceData.ReadInt32(107860) != 0);
            }
        }

        internal static Setting<bool> PreFabAddedToSpoolCheckFailed { get; } = new Setting<bool>(StringResource.ReadString(209761), ResourceData.ReadInt32(46180) != 0, ResourceData.ReadInt32(46184) != 0, null, null);

        internal static Setting<int> PreFabAddedToSpoolCheckedCount { get; } = new Setting<int>(StringResource.ReadString(209834), ResourceData.ReadInt32(46188) != 0, ResourceData.ReadInt32(46192) != 0, null, null);

        /// <summary>
        /// Resets the SingletonHolder0082 flag and the SlotHolder0942 counter that
        /// OnCheckPreFabAdded advances, so a new round of checks starts from the ResourceData
        /// values.
        /// </summary>
        private static void ResetPreFabCheck(object sender, UpdaterData data)
        {
            SingletonHolder0082.Get().Value = ResourceData.ReadInt32(46020) != 0;
            SlotHolder0942.Get().Value = ResourceData.ReadInt32(46024);
        }

        /// <summary>
        /// Updater callback that finds newly added assembly members that pass the package-parameter
        /// test and posts a failure message naming them.
        /// </summary>
        private static void OnCheckPreFabAdded(object sender, UpdaterData data)
        {
            Setting<int> checkedCount = SlotHolder0942.Get();
            // Counter step and limit both come from ResourceData; the check is equality, so the
            // warning and early return happen on the call where the counter reaches exactly the
            // limit.
            checkedCount.Value = checkedCount.Value + ResourceData.ReadInt32(46028);
            if (SlotHolder0942.Get().Value == ResourceData.ReadInt32(46032))
            {
                StaticHolder91.Get().LogWarn(StringResource.ReadString(209189));
                return;
            }

            Document document = SelfInstanceHolder28.Invoke(data);
            List<Element> addedElements = ListFactory.Get();
            foreach (AssemblyInstance assembly in RevitExtensions2.GetChangedElements<AssemblyInstance>(data))
            {
                // New members are those in the assembly now but not in its cached id set. With no
                // cache entry Item4 is null, and the set from InstanceHolder139 is subtracted
                // instead.
                ICollection<ElementId> memberIds = Holder1192.Invoke(assembly);
                (string, string, string, HashSet<ElementId>) cached = GetSpoolCacheEntry(document, SingletonHolder1314.Invoke(assembly));
                SelfHolder129.Invoke(addedElements, RevitExtensions2.ToElements(memberIds.Except(cached.Item4 ?? InstanceHolder139.Get()), document));
            }

            // Keeps added elements whose package parameter emptiness, as 1 or 0, equals the
            // ResourceData value; only ids passing that test are reported.
            List<ElementId> preFabIds = RevitExtensions2.ToElementIds(addedElements.Where(element => (StringExtensions.IsNullOrEmpty(PackageController.GetPackageParameterValue(element)) ? 1 : 0) == ResourceData.ReadInt32(107864))).ToList();
            if (preFabIds.Any())
            {
                // Sets the SingletonHolder0082 flag before posting. SyncAssemblyMemberParameters
                // and OnAssemblyMembersChanged return early while that flag is true.
                SingletonHolder0082.Get().Value = ResourceData.ReadInt32(46036) != 0;
                // The failure message is built from the updater passed as sender; its failing
                // elements are the filtered ids, and SelfHolder952 posts it to the document.
                FailureMessage message = StaticHolder733.Get(StaticHolder006.Invoke(ParameterTargetCaster.CastToParameterTarget(sender)));
                FailingElementsSetter.Invoke(message, preFabIds);
                SelfHolder952.Invoke(document, message);
            }
        }

        /// <summary>
        /// Hooks below are assigned from outside this class, and callers must set them before the
        /// features that read them run.
        /// </summary>
        internal static Func<Document, SpoolingConfigurationDataBase> GetSpoolingConfigData { get; set; }

        internal static Func<SpoolCommandBase> GetDefaultSpoolGenerator { get; set; }

        internal static Func<Document, string, string, AssemblyViewSpooler> GetSpoolViewSheetGenerator { get; set; }

        /// <summary>
        /// Note: Holder0365, not this property, is the id list OnAssemblyCreated reads; this
        /// setting's default factory yields an empty array.
        /// </summary>
        internal static Setting<ElementId[]> ResetSpoolProcessedElements { get; } = new Setting<ElementId[]>(StringResource.ReadString(209907), ResourceData.ReadInt32(46196) != 0, ResourceData.ReadInt32(46200) != 0, null, () => Array.Empty<ElementId>());

        /// <summary>
        /// Updater callback for new assemblies: each id not yet in the Holder0365 list is added,
        /// then that assembly and every member get the same freshly generated string in one
        /// parameter.
        /// </summary>
        private static void OnAssemblyCreated(object sender, UpdaterData data)
        {
            foreach (AssemblyInstance assembly in RevitExtensions2.GetChangedElements<AssemblyInstance>(data))
            {
                if (!Holder0365.Get().Value.Contains(SingletonHolder1314.Invoke(assembly)))
                {
                    // AppendItem plus ToArray rebuilds the array, so the setting receives a new
                    // array holding the old ids plus this one.
                    Holder0365.Get().Value = EnumerableExtensions.AppendItem(Holder0365.Get().Value, SingletonHolder1314.Invoke(assembly)).ToArray();
                    // One value is taken per assembly, so all members of one assembly share it,
                    // while two assemblies created together get separate values.
                    string spoolGuid = Holder1308.Get().ToString();
                    foreach (Element element in EnumerableExtensions.Yield<AssemblyInstance>(assembly).Concat<Element>(RevitExtensions2.GetAssemblyMembers(assembly)))
                    {
                        RevitExtensions2.SetParameterValue(element, StringResource.ReadString(209290), spoolGuid, ResourceData.ReadInt32(46040) != 0, (ParameterScope)ResourceData.ReadInt32(46044));
                        PackageController.HasPackageParameters(element);
                    }
                }

                // SetAssemblyName runs for every changed assembly, including ones already in the
                // list, so renaming is not limited to first sightings.
                SlotHolder0782.Invoke(InstanceHolder11610.Get()).SetAssemblyName(assembly);
            }

            // After the loop a deferred callback clears the list, so duplicate detection only
            // covers assemblies seen before that callback runs.
            Holder0744.Get().Subscribe(StringResource.ReadString(209331), () => Holder0365.Get().Value = null);
        }

        /// <summary>
        /// Picks a source element per assembly and copies its comments to all members and to the
        /// assembly itself.
        /// </summary>
        private static void SyncAssemblyMemberParameters(object sender, UpdaterData data)
        {
            if (SingletonHolder0082.Get().Value)
            {
                return;
            }

            if (ShouldSkipUpdate(SelfInstanceHolder28.Invoke(data), InstanceHolder852.Invoke(data), ParameterTargetCaster.CastToParameterTarget(sender)))
            {
                return;
            }

            foreach (AssemblyInstance assembly in RevitExtensions2.GetChangedElements<AssemblyInstance>(data))
            {
                Element[] members = RevitExtensions2.GetAssemblyMembers(assembly).ToArray();
                // Members are first filtered on IsInsulation against a ResourceData value, then
                // grouped by a string parameter (default ""), and groups are kept or dropped by
                // key emptiness. The largest group wins, and ties go to the key that sorts first.
                // Example: with groups A of 3, B of 3 and C of 1, A is chosen.
                IGrouping<string, Element> mostCommon = members
                    .Where(element => (RevitExtensions2.IsInsulation(element) ? 1 : 0) == ResourceData.ReadInt32(107868))
                    .GroupBy(element => RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(51492), "", (ParameterScope)ResourceData.ReadInt32(107872)))
                    .Where(group => (StringExtensions.IsNullOrEmpty(InstanceHolder35.Invoke(group)) ? 1 : 0) == ResourceData.ReadInt32(107876))
                    .OrderByDescending(group => group.Count())
                    .ThenBy(group => InstanceHolder35.Invoke(group))
                    .FirstOrDefault();

                StaticHolder91.Get()?.LogInfo(MessageFormatter.Get(StringResource.ReadString(209398), SingletonHolder1314.Invoke(assembly), mostCommon != null ? (object)InstanceHolder35.Invoke(mostCommon) : ObjectValueSlot.CachedObjectValue));

                // With no qualifying group, the source falls back to ElementHolder.CurrentElement;
                // when that is null too, nothing is written for this assembly.
                Element source = mostCommon != null ? mostCommon.First() : ElementHolder.CurrentElement;
                if (source != null)
                {
                    // AppendItem adds the assembly itself after its members, so the assembly also
                    // receives the source's comments.
                    SequenceIterators.ForEach(EnumerableExtensions.AppendItem<Element>(members, assembly), element => FamilyLocation.SetComments(source, element));
                }
            }
        }

        /// <summary>
        /// Updater callback for deleted assemblies. It must read the cache before reloading, since
        /// the deleted elements can no longer supply their names.
        /// </summary>
        private static void OnAssembliesDeleted(object sender, UpdaterData data)
        {
            Document document = SelfInstanceHolder28.Invoke(data);
            if (ShouldSkipUpdate(document, HolderYew.Invoke(data), ParameterTargetCaster.CastToParameterTarget(sender)))
            {
                return;
            }

            foreach (ElementId assemblyId in HolderYew.Invoke(data))
            {
                (string, string, string, HashSet<ElementId>) cached = GetSpoolCacheEntry(document, assemblyId);
                // Spool data is stored only when a cached name exists; assemblies never cached
                // still raise the change event below.
                if (!StringExtensions.IsNullOrEmpty(cached.Item1))
                {
                    AssemblyViewSpooler.StoreSpoolData(document, assemblyId, cached.Item1, cached.Item2);
                }

                RaiseSpoolChanged(document, new SpoolChangedEventArgs((SpoolAction)ResourceData.ReadInt32(46048), document, assemblyId, null, StringEnumerableHolder.Names));
            }

            // Defers a full cache reload so entries for the deleted ids are dropped once the
            // callback runs.
            Holder0744.Get().Subscribe(StringResource.ReadString(209451), () => LoadDocumentSpoolCache(document));
        }

        /// <summary>
        /// Diffs each changed assembly's members against its cached set and queues an add/remove
        /// task for the difference.
        /// </summary>
        private static void OnAssemblyMembersChanged(object sender, UpdaterData data)
        {
            if (SingletonHolder0082.Get().Value)
            {
                return;
            }

            Document document = SelfInstanceHolder28.Invoke(data);
            if (ShouldSkipUpdate(document, InstanceHolder852.Invoke(data), ParameterTargetCaster.CastToParameterTarget(sender)))
            {
                return;
            }

            Dictionary<ElementId, (string, string, string, HashSet<ElementId>)> documentCache = null;
            (string, string, string, HashSet<ElementId>) cached = default;
            foreach (AssemblyInstance assembly in RevitExtensions2.GetChangedElements<AssemblyInstance>(data))
            {
                // Loads the document cache on first use; after loading, documentCache is reused
                // for later assemblies in the same loop.
                if (!InstanceHolder12111.Invoke(Compass.Get().Value, RevitExtensions2.GetDocumentKey(document), ref documentCache))
                {
                    documentCache = LoadDocumentSpoolCache(document);
                }

                // Assemblies with no cache entry are skipped. Their earlier membership is unknown,
                // so no diff can be formed.
                if (!Slot119.Invoke(documentCache, SingletonHolder1314.Invoke(assembly), ref cached))
                {
                    continue;
                }

                HashSet<ElementId> previousIds = cached.Item4;
                HashSet<ElementId> currentIds = EnumerableExtensions.ToHashSet<ElementId>(Holder1192.Invoke(assembly));
                // Example: cached {1,2,3} and current {2,3,4} give added {4} and removed {1}; both
                // sides are then widened to distinct child elements before being turned back into
                // ids.
                IEnumerable<Element> addedElements = RevitExtensions2.ToElements(EnumerableExtensions.Except<ElementId>(currentIds, previousIds), document);

                SheetInfo packageData = new SheetInfo((Element)assembly);
                // Validation runs only when the assembly's SheetInfo has a non-empty Alert value.
                if (!StringExtensions.IsNullOrEmpty(Alert.Invoke(packageData)))
                {
                    packageData.ValidateSpool(assembly, ResourceData.ReadInt32(46052) != 0);
                }

                ElementId[] addedIds = RevitExtensions2.ToElementIds(SpoolingExtensions.GetDistinctChildElements(addedElements)).ToArray();
                ElementId[] removedIds = RevitExtensions2.ToElementIds(SpoolingExtensions.GetDistinctChildElements(RevitExtensions2.ToElements(EnumerableExtensions.Except<ElementId>(previousIds, currentIds), document))).ToArray();
                if (addedIds.Any() || removedIds.Any())
                {
                    TypedEventBuilder<SpoolingTask> addRemoveEvent = ImportLinkResolver.Get();
                    SpoolingTask spoolingTask = new SpoolingTask();
                    SpoolingTaskAssemblySetter.Invoke(spoolingTask, assembly);
                    InstanceHolder10716.Invoke(spoolingTask, addedIds);
                    Worker.Invoke(spoolingTask, removedIds);
                    // The task is queued, not run, so the edit happens later in
                    // AddRemoveSpoolElements. Updating the cache right away makes the next change
                    // diff against the new membership rather than report the same members again.
                    addRemoveEvent.Subscribe(spoolingTask);
                    UpdateSpoolCache(assembly, ResourceData.ReadInt32(46056) != 0);
                }
            }
        }

        /// <summary>
        /// Handles modified assembly types. It renames each one's spool views from its sheet or the
        /// cache, then reapplies colorizer rules to the affected assemblies.
        /// </summary>
        private static void OnAssemblyTypesModified(object sender, UpdaterData data)
        {
            Document document = SelfInstanceHolder28.Invoke(data);
            HashSet<ElementId> updatedIds = InstanceHolder139.Get();
            foreach (AssemblyType assemblyType in RevitExtensions2.GetModifiedElements<AssemblyType>(data))
            {
                // Only the first AssemblyInstance found for the type is handled; other instances
                // of the same type are not renamed here.
                AssemblyInstance assembly = RevitExtensions2.ToElements(Codec.Invoke(assemblyType, InstanceHolder1116.Get(TypeResolver.Get(AssemblyInstanceTypeAccessor.GetTypeHandle()))), document)
                    .Cast<AssemblyInstance>()
                    .FirstOrDefault();
                if (assembly == null)
                {
                    continue;
                }

                ElementIdSetAdder.Invoke(updatedIds, SingletonHolder1314.Invoke(assembly));
                // Sheet ids are found with a filter built on a BuiltInParameter read from
                // ResourceData; an empty result or an unresolvable sheet both fall back to
                // RenameFromCache.
                IList<ElementId> sheetIds = Codec.Invoke(assemblyType, SharedHolder76.Get(InstanceHolder43.Get(InstanceHolder1053.Get((BuiltInParameter)ResourceData.ReadInt32(46060)))));
                if (EnumerableExtensions.IsNullOrEmpty<ElementId>(sheetIds))
                {
                    RenameFromCache();
                }
                else
                {
                    // Note: ids are resolved to elements, mapped through ElementIdAccessor, and
                    // resolved again; the first resulting element is used as the sheet.
                    Element sheet = RevitExtensions2.ToElements(RevitExtensions2.ToElements(sheetIds, document).Select(element => ElementIdAccessor.Invoke(element)), document).FirstOrDefault();
                    if (sheet == null)
                    {
                        RenameFromCache();
                    }
                    else
                    {
                        RenameSpool(InstanceHolder0456.Invoke(ViewSheetCasts.CastToViewSheet(sheet)));
                    }
                }

                // Works out a spool name without a linked sheet. It first looks for a ViewSheet
                // whose parameter matches cached Item2, then uses cached Item1, then the
                // assembly's SingletonHolder046 value.
                void RenameFromCache()
                {
                    (string, string, string, HashSet<ElementId>) cached = GetSpoolCacheEntry(document, SingletonHolder1314.Invoke(assembly));
                    string spoolName = StringHolder.Text;
                    if (!StringExtensions.IsNullOrEmpty(cached.Item2))
                    {
                        // The parameter is looked up in DocumentProvider.ActiveDocument, while the
                        // sheet search runs in the handler's document.
                        ParameterElement parameter = RevitExtensions2.FindParameterByName(DocumentProvider.ActiveDocument, StringResource.ReadString(209592));
                        ElementId parameterId = parameter == null ? ElementIdCache.Cache : SingletonHolder1314.Get(parameter);
                        if (parameterId != null)
                        {
                            ViewSheet spoolSheet = CollectorFactory.Invoke(
                                    SingletonHolder00511.Get(BriskKettleHolder.Get(document), TypeResolver.Get(ViewSheetAccess.GetViewSheetHandle())),
                                    SharedHolder76.Get(RevitExtensions2.CreateParameterFilterRule(parameterId, (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(46132), cached.Item2)))
                                .OfType<ViewSheet>()
                                .FirstOrDefault();
                            spoolName = spoolSheet == null ? StringHolder.Text : InstanceHolder0456.Get(spoolSheet);
                        }
                    }

                    if (StringExtensions.IsNullOrEmpty(spoolName))
                    {
                        spoolName = cached.Item1;
                    }

                    // Only null falls through to SingletonHolder046; an empty Item1 is passed on
                    // as it is.
                    RenameSpool(spoolName ?? SingletonHolder046.Invoke(assembly));
                }

                // Renames the spool views and reports failures in a dialog rather than throwing,
                // so one bad assembly does not stop the loop over types.
                void RenameSpool(string spoolName)
                {
                    try
                    {
                        AssemblyViewSpooler.UpdateSpoolViews(assembly, spoolName);
                    }
                    catch (Exception ex)
                    {
                        string format = InstanceHolder11713.Get();
                        object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(46136));
                        // Array slot positions and size come from ResourceData and must match the
                        // placeholders in the InstanceHolder11713 format string.
                        args[ResourceData.ReadInt32(46140)] = SingletonHolder046.Invoke(assembly);
                        args[ResourceData.ReadInt32(46144)] = spoolName;
                        args[ResourceData.ReadInt32(46148)] = SpoolingExtensions.GetSpoolName(assembly);
                        args[ResourceData.ReadInt32(46152)] = InstanceHolder063.Invoke(ex);
                        args[ResourceData.ReadInt32(46156)] = new SpoolManagerCommand().CommandName;
                        Dialogs.ShowError(DocumentIndex.Get(format, args), InstanceHolder006.Invoke(ParameterTargetCaster.CastToParameterTarget(sender)));
                    }

                    // The cache refresh runs after the try/catch, so it also happens when the
                    // rename failed.
                    UpdateSpoolCache(assembly, ResourceData.ReadInt32(46160) != 0);
                }
            }

            bool? blockOverride = default;
            // Colorizer rules are applied once, after the loop, only to assemblies handled above;
            // blockOverride is reset first and passed to rule selection.
            if (updatedIds.Any())
            {
                NullableBoolResetter.Reset(ref blockOverride);
                ColorizerApplier.ApplyRulesToElements(
                    ColorizerApplier.GetSelectionFilterRules(document, blockOverride).Cast<ParameterSyncDataRule>(),
                    RevitExtensions2.GetElements(document, null, updatedIds),
                    null,
                    null,
                    ViewHolder.CurrentView);
            }
        }

        /// <summary>
        /// Event body for AddRemoveSpoolElementsEvent, run inside RunSuspended; it returns when the
        /// queued assembly is no longer valid.
        /// </summary>
        private static void AddRemoveSpoolElements(SpoolingTask spoolingTask)
        {
            SentinelHolder1292.Get().RunSuspended(() =>
            {
                AssemblyInstance assembly = Holder193.Invoke(spoolingTask);
                if (!RevitExtensions2.IsValid((Element)assembly))
                {
                    return;
                }

                using (Transaction transaction = SingletonHolder0133.Get(Holder031.Invoke(spoolingTask), SharedHolder1212.Invoke(spoolingTask)))
                {
                    // Host023 is called on the transaction before any membership edits, and
                    // BriskNookHolder after both edit blocks.
                    Host023.Invoke(transaction);
                    if (AddedIdsAccessor.Invoke(spoolingTask).Any())
                    {
                        // Only ids not already members are added, so a task queued twice adds
                        // nothing the second time. The change event still lists every requested
                        // id.
                        ElementId[] newMemberIds = AddedIdsAccessor.Invoke(spoolingTask).Except(Holder1192.Invoke(assembly)).ToArray();
                        if (newMemberIds.Any())
                        {
                            SelfHolder0263.Invoke(assembly, newMemberIds);
                        }

                        RaiseSpoolChanged(SingletonHolder0246.Invoke(assembly), new SpoolChangedEventArgs((SpoolAction)ResourceData.ReadInt32(107884), assembly, RevitExtensions2.ToElements(AddedIdsAccessor.Invoke(spoolingTask), SingletonHolder0246.Invoke(assembly)).ToArray(), StringEnumerableHolder.Names));
                    }

                    if (RemovedIdsAccessor.Invoke(spoolingTask).Any())
                    {
                        // Only ids that are still members are removed. Since those are drawn from
                        // the requested ids, the union below equals the requested ids without
                        // duplicates.
                        ElementId[] removedMemberIds = RemovedIdsAccessor.Invoke(spoolingTask).Intersect(Holder1192.Invoke(assembly)).ToArray();
                        if (removedMemberIds.Any())
                        {
                            Holder102.Invoke(assembly, removedMemberIds);
                        }

                        RaiseSpoolChanged(SingletonHolder0246.Invoke(assembly), new SpoolChangedEventArgs((SpoolAction)ResourceData.ReadInt32(107888), assembly, RevitExtensions2.ToElements(RemovedIdsAccessor.Invoke(spoolingTask).Union(removedMemberIds), SingletonHolder0246.Invoke(assembly)).ToArray(), StringEnumerableHolder.Names));
                    }

                    BriskNookHolder.Invoke(transaction);
                }

                // The cache is refreshed after the transaction block so it records membership as
                // changed by the edits above.
                UpdateSpoolCache(assembly, ResourceData.ReadInt32(107892) != 0);
            });
        }

        internal static Setting<bool> DisableRenumberOnSpoolModifyEvent { get; } = new Setting<bool>(StringResource.ReadString(209980), ResourceData.ReadInt32(46204) != 0, ResourceData.ReadInt32(46208) != 0, StringResource.ReadString(210053), null);

        private static Setting<HashSet<ElementId>> SpoolsProcessedForRenumber { get; } = new Setting<HashSet<ElementId>>(StringResource.ReadString(210120), ResourceData.ReadInt32(46212) != 0, ResourceData.ReadInt32(46216) != 0, StringResource.ReadString(210193), () => InstanceHolder139.Get());

        /// <summary>
        /// Renumbers the given spools after optional prompts; null or empty input returns at once,
        /// and the document comes from the first spool, so all spools are taken to share it.
        /// </summary>
        internal static void RenumberSpools(IEnumerable<AssemblyInstance> assemblies, bool skipPrompt)
        {
            AssemblyInstance[] spools = (assemblies ?? Array.Empty<AssemblyInstance>()).ToArray();
            if (EnumerableExtensions.IsNullOrEmpty<AssemblyInstance>(spools))
            {
                return;
            }

            Document document = SingletonHolder0246.Invoke(spools.First());
            SpoolingConfigurationDataBase configuration = HolderLagoon.Invoke(SingletonHolder057.Get(), document);
            RenumberCommandButton renumberCommand = new RenumberCommandButton();
            View view = ColorizerElementLookup.Invoke(DocumentProvider.ActiveUIDocument);
            // Without skipPrompt, the configuration flag from SingletonHolder0475 must allow it.
            // RunRenumber must also return true before any text is built.
            if ((skipPrompt || SingletonHolder0475.Invoke(configuration)) && renumberCommand.RunRenumber(document, view, ResourceData.ReadInt32(46072) != 0))
            {
                // When the spool count equals the ResourceData value, the message names the first
                // spool; otherwise it shows the count. For example, a count of 4 with a different
                // ResourceData value gives the count text.
                string spoolText = (int)AssemblyInstanceArrayLength.GetLength(spools) == ResourceData.ReadInt32(46076)
                    ? Lahar.Get(SelfHolder0682.Get(), SingletonHolder046.Invoke(spools.First()))
                    : Lahar.Get(SlotHolder0732.Get(), (object)(int)AssemblyInstanceArrayLength.GetLength(spools));

                if (skipPrompt || MessageDialogs.ShowSuppressibleMessage(
                        null,
                        new RenumberCommandButton().CommandName,
                        SingletonHolder055.Get(spoolText, StringResource.ReadString(1973), SlotHolder0562.Get()),
                        Holder0352.Get(),
                        null,
                        null,
                        ResourceData.ReadInt32(46080) != 0,
                        (MessageDialogs.DialogIcon)ResourceData.ReadInt32(46084)))
                {
                    // Spools are split into groups by a RenumberCollectionMode from ResourceData,
                    // and each group is copied to a list because RenumberCollections takes IList
                    // collections.
                    List<IList<Element>> collections = RenumberCommandButton.SplitElementsByMode(spools, (RenumberCollectionMode)ResourceData.ReadInt32(46088))
                        .Select<Element[], IList<Element>>(elements => elements.ToList())
                        .ToList();
                    renumberCommand.RenumberCollections(document, view, collections, new Phase6?((Phase6)ResourceData.ReadInt32(46092)), ResourceData.ReadInt32(46096) != 0, Holder11910.Invoke(configuration), ResourceData.ReadInt32(46100) != 0);
                }
            }
        }

        public static event SpoolChangedHandler SpoolChanged;

        /// <summary>
        /// Fills args with member elements and then notifies subscribers; with none attached it
        /// returns before any document or cache lookup.
        /// </summary>
        public static void RaiseSpoolChanged(Document document, SpoolChangedEventArgs args)
        {
            if (SpoolChanged == null)
            {
                return;
            }

            SpoolAction action = Tarn.Invoke(args);
            // For one action the args are rebuilt with the assembly's current members from the
            // document. For another, they come from the cached id set, which still works once the
            // assembly is gone.
            if ((int)action == ResourceData.ReadInt32(46104))
            {
                AssemblyInstance assembly = args.FindAssemblyInDocument(document);
                args = new SpoolChangedEventArgs(Tarn.Invoke(args), InstanceHolder0906.Invoke(args), ArgsAssemblyIdAccessor.Invoke(args), RevitExtensions2.GetAssemblyMembers(assembly).ToArray(), StringEnumerableHolder.Names);
            }
            else if ((int)action == ResourceData.ReadInt32(46108))
            {
                (string, string, string, HashSet<ElementId>) cached = GetSpoolCacheEntry(document, ArgsAssemblyIdAccessor.Invoke(args));
                // A cache entry with a null name is treated as missing, and the original args pass
                // through unchanged.
                if (cached.Item1 != null)
                {
                    Element[] elements = RevitExtensions2.ToElements(cached.Item4, document).ToArray();
                    args = new SpoolChangedEventArgs(Tarn.Invoke(args), InstanceHolder0906.Invoke(args), ArgsAssemblyIdAccessor.Invoke(args), elements, StringEnumerableHolder.Names);
                }
            }

            SharedHolder822.Invoke(SpoolChanged, document, args);
        }

        /// <summary>
        /// Keeps the cache in step with change events. The sender must be the Document, as
        /// RaiseSpoolChanged passes it.
        /// </summary>
        private static void OnSpoolChanged(object sender, SpoolChangedEventArgs args)
        {
            Document document = DocumentCaster.Cast(sender);
            SpoolAction action = Tarn.Invoke(args);
            // Cases are offsets from a base read from ResourceData, so they depend on the numeric
            // values of SpoolAction. Offsets 0, 2 and 3 refresh the entry, 1 only reads it, and
            // any other action leaves the cache alone.
            switch ((int)action - ResourceData.ReadInt32(46112))
            {
                case 0:
                case 2:
                case 3:
                    UpdateSpoolCache(AssemblyInstanceCaster.ToAssemblyInstance(Holder0532.Invoke(document, ArgsAssemblyIdAccessor.Invoke(args))), ResourceData.ReadInt32(46116) != 0);
                    return;
                case 1:
                    GetSpoolCacheEntry(document, ArgsAssemblyIdAccessor.Invoke(args));
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Tuple layout every cache reader relies on: Item1 from AssemblySpoolNameAccessor, Item2
        /// from SingletonHolder1189, Item3 the package parameter value, Item4 a set of the
        /// assembly's member ids.
        /// </summary>
        private static (string, string, string, HashSet<ElementId>) CreateSpoolCacheEntry(AssemblyInstance assembly)
        {
            return (AssemblySpoolNameAccessor.Invoke(assembly), SingletonHolder1189.Invoke(assembly), PackageController.GetPackageParameterValue(assembly), EnumerableExtensions.ToHashSet<ElementId>(Holder1192.Invoke(assembly)));
        }

        internal static Setting<Dictionary<string, Dictionary<ElementId, (string, string, string, HashSet<ElementId>)>>> DocumentSpoolCacheLookup { get; } = new Setting<Dictionary<string, Dictionary<ElementId, (string, string, string, HashSet<ElementId>)>>>(StringResource.ReadString(210246), ResourceData.ReadInt32(46220) != 0, ResourceData.ReadInt32(46224) != 0, null, () => InstanceHolder706.Get());

        /// <summary>
        /// Builds and registers a fresh cache for the document and fills it from every
        /// AssemblyInstance in it.
        /// </summary>
        internal static Dictionary<ElementId, (string, string, string, HashSet<ElementId>)> LoadDocumentSpoolCache(Document document)
        {
            Dictionary<ElementId, (string, string, string, HashSet<ElementId>)> spoolCache = SingletonHolder0032.Get();
            // A document failing the IsValidFamily check gets the dictionary back unregistered, so
            // later lookups still find no cache for it.
            if (!RevitExtensions2.IsValidFamily(document, ResourceData.ReadInt32(46120) != 0))
            {
                return spoolCache;
            }

            // Registration must happen before the loop. UpdateSpoolCache looks the dictionary up
            // by document key and would call back into this method, recursing without end, if it
            // were missing.
            SingletonHolder1174.Invoke(Compass.Get().Value, RevitExtensions2.GetDocumentKey(document), spoolCache);
            SequenceIterators.ForEach(
                SingletonHolder00511.Get(BriskKettleHolder.Get(document), TypeResolver.Get(AssemblyInstanceTypeAccessor.GetTypeHandle())).Cast<AssemblyInstance>(),
                assembly => UpdateSpoolCache(assembly, ResourceData.ReadInt32(107880) != 0));
            return spoolCache;
        }

        /// <summary>
        /// Only reads the cache and never loads it. A missing document or assembly yields a tuple
        /// of four nulls, so callers test Item1 or Item4 for null.
        /// </summary>
        private static (string, string, string, HashSet<ElementId>) GetSpoolCacheEntry(Document document, ElementId assemblyId)
        {
            Dictionary<ElementId, (string, string, string, HashSet<ElementId>)> documentCache = null;
            (string, string, string, HashSet<ElementId>) entry = default;
            if (InstanceHolder12111.Invoke(Compass.Get().Value, RevitExtensions2.GetDocumentKey(document), ref documentCache))
            {
                if (Slot119.Invoke(documentCache, assemblyId, ref entry))
                {
                    return entry;
                }
            }

            return (null, null, null, null);
        }

        /// <summary>
        /// Writes one assembly's entry. When the document has no cache yet, it loads the whole
        /// document, which includes this assembly, and returns.
        /// </summary>
        private static void UpdateSpoolCache(AssemblyInstance assembly, bool refreshName = false)
        {
            if (assembly == null
                ? ResourceData.ReadInt32(46124) != 0
                : (SingletonHolder12313.Get(assembly) ? 1 : 0) == ResourceData.ReadInt32(46128))
            {
                return;
            }

            Document document = SingletonHolder0246.Invoke(assembly);
            Dictionary<ElementId, (string, string, string, HashSet<ElementId>)> documentCache = null;
            if (!InstanceHolder12111.Invoke(Compass.Get().Value, RevitExtensions2.GetDocumentKey(document), ref documentCache))
            {
                LoadDocumentSpoolCache(document);
                return;
            }

            (string, string, string, HashSet<ElementId>) entry = default;
            // Short-circuits: without refreshName the existing entry is never read and a fresh one
            // is built. With refreshName but no entry, a fresh entry is built as well.
            if (!refreshName || !Slot119.Invoke(documentCache, SingletonHolder1314.Invoke(assembly), ref entry))
            {
                entry = CreateSpoolCacheEntry(assembly);
            }

            // With refreshName, Item1 is replaced by the assembly's SingletonHolder046 value and
            // the rest is kept. Example: cached ("S1", x, y, ids) becomes (newName, x, y, ids)
            // even though the member set may be stale.
            ServiceHolder1152.Invoke(documentCache, SingletonHolder1314.Invoke(assembly), refreshName ? (SingletonHolder046.Invoke(assembly), entry.Item2, entry.Item3, entry.Item4) : entry);
        }

        /// <summary>
        /// Drops the document's whole cache by key unless InstanceHolder744 returns true for the
        /// document.
        /// </summary>
        private static void ClearDocumentSpoolCache(Document document)
        {
            if (InstanceHolder744.Invoke(document))
            {
                return;
            }

            CacheRemover.Invoke(Compass.Get().Value, RevitExtensions2.GetDocumentKey(document));
        }

        internal sealed class CreateViewSheetTask : DocumentTask
        {
            /// <summary>
            /// Task name comes from SpoolNumberAccessor on this task.
            /// </summary>
            public override string TaskName => SpoolNumberAccessor.Get(this);

            public ElementId SpoolAssemblyId { get; set; }

            public string SpoolNumber { get; set; }

            public string TitleBlockFamilyName { get; set; }

            public string TitleBlockTypeName { get; set; }

            /// <summary>
            /// Has no setter or initializer, so it keeps its default false here;
            /// ShouldSkipViewSheetTask reads prompt skipping through PromptSkipAccessor.
            /// </summary>
            public bool DoNotPrompt { get; }

            public string UserPrompt { get; } = ServiceHolder082.Get();

            public string MessageId { get; set; }
        }

        internal sealed class PreFabPackageViewSheetTask : DocumentTask
        {
            /// <summary>
            /// Task name is the Alert value of the task's package data.
            /// </summary>
            public override string TaskName => Alert.Invoke(SingletonHolder0606.Get(this));

            public SheetInfo PackageData { get; set; }
        }

        public sealed class SpoolChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Copies both sequences into arrays once, turning null into an empty array, so
            /// handlers can read Elements and ParameterNames without null checks or repeated
            /// enumeration.
            /// </summary>
            public SpoolChangedEventArgs(SpoolAction action, Document document, ElementId assemblyId, IEnumerable<Element> elements = null, IEnumerable<string> parameterNames = null)
            {
                Action = action;
                Document = document;
                AssemblyId = assemblyId;
                Elements = elements?.ToArray() ?? Array.Empty<Element>();
                ParameterNames = parameterNames?.ToArray() ?? Array.Empty<string>();
            }

            /// <summary>
            /// Takes document and id from the assembly at construction, so the args still carry
            /// them after the assembly is deleted.
            /// </summary>
            public SpoolChangedEventArgs(SpoolAction action, AssemblyInstance assembly, IEnumerable<Element> elements = null, IEnumerable<string> parameterNames = null)
                : this(action, SingletonHolder0246.Invoke(assembly), SingletonHolder1314.Invoke(assembly), elements, parameterNames)
            {
            }

            public SpoolAction Action { get; }

            public Document Document { get; }

            public ElementId AssemblyId { get; }

            public Element[] Elements { get; }

            public string[] ParameterNames { get; }

            /// <summary>
            /// Resolves the stored id in the given document and returns the AsAssemblyInstance
            /// result, so a deleted or different element gives no assembly back.
            /// </summary>
            public AssemblyInstance FindAssemblyInDocument(Document document)
            {
                return AssemblyInstanceCaster2.AsAssemblyInstance(Holder0532.Invoke(document, ArgsAssemblyIdAccessor.Get(this)));
            }
        }

        /// <summary>
        /// Values are explicit because OnSpoolChanged and RaiseSpoolChanged compare actions as
        /// integers against ResourceData values.
        /// </summary>
        public enum SpoolAction
        {
            Added = 0,
            Deleted = 1,
            Modified = 2,
            Restored = 3,
            Moved = 4,
            Unchanged = 5,
        }

        public delegate void SpoolChangedHandler(object sender, SpoolChangedEventArgs e);
    }
}

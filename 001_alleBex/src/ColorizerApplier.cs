/*
 * Applies rules of four kinds (macro, workset, colorizer and parameter sync) to Revit elements,
 * either on demand under a progress dialog or from updaters that report added and modified
 * elements. OnStartup seeds RuleKeys from an embedded resource, builds a required and an optional
 * updater whose rule providers call GetSelectionFilterRules, and attaches OnUpdaterExecuted to
 * updaters through RegisterUpdater. Both the on-demand path and the updater path end in
 * ApplyRules, which works element by element and rule by rule. Failures collect in
 * ExecutionFailures and macro targets collect in PendingMacros during a session. StartSession
 * subscribes EndSession, which runs the queued macros, logs the failures and resets the name-to-id
 * lookups. All state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
	/// <summary>
	/// The host calls OnStartup and OnShutdown through IAppLifecycle. Every member is static apart
	/// from those two, so all open documents share the cached rules, the lookups and the session
	/// collections.
	/// </summary>
	internal sealed class ColorizerApplier : IAppLifecycle
	{
		/// <summary>
		/// Filled lazily by the Rules getter and kept until the setter replaces it. Setting it to
		/// null makes the next read parse RuleKeys again.
		/// </summary>
		private static ParameterSyncDataRule[] cachedRules;

		private const string KeySeparator = "`";

		private static bool parameterSyncSessionStarted;

		private static Dictionary<string, ElementId> materialLookup;

		private static Dictionary<string, ElementId> imageLookup;

		private static Dictionary<string, ElementId> loadClassificationLookup;

		public ColorizerApplier()
		{
		}

		/// <summary>
		/// Created once at type initialization. Because the field is readonly,
		/// ParameterSyncUpdaters always returns this same list object, although the list's contents
		/// can still change.
		/// </summary>
		private static readonly List<ExecutionFailureUpdater> parameterSyncUpdaters = WalnutSlot.Call();

		internal static List<string> RuleKeys
		{
			get
			{
				// A persisted setting whose strings are serialized rules. ParseRule deserializes
				// each one, and GetRuleKey produces them when OnStartup fills the list.
				return Setting<List<string>>.GetOrCreate(StringResource.ReadString(221019), ResourceData.ReadInt32(48392) != 0);
			}
		}

		internal static ParameterSyncDataRule[] Rules
		{
			get
			{
				// Rules caches its parse of RuleKeys. Changes made to RuleKeys after the first
				// read of Rules appear only once the setter clears the cache. An empty RuleKeys
				// list yields an empty, non-null array, and that array is cached too.
				ParameterSyncDataRule[] result = cachedRules;
				if (result == null)
				{
					IEnumerable<ParameterSyncDataRule> parsedRules = Enumerable.Select<string, ParameterSyncDataRule>(RuleKeys, DelegateCache.CachedParseRule ?? (DelegateCache.CachedParseRule = new Func<string, ParameterSyncDataRule>(DelegateCache.Instance.ParseRule)));
					// Duplicates by rule name are dropped before sorting, so two stored keys that
					// carry the same name produce one rule.
					IEnumerable<ParameterSyncDataRule> distinctRules = SequenceIterators.DistinctBy<ParameterSyncDataRule, string>(parsedRules, DelegateCache.CachedGetName ?? (DelegateCache.CachedGetName = new Func<ParameterSyncDataRule, string>(DelegateCache.Instance.GetName)));
					IEnumerable<ParameterSyncDataRule> orderedRules = Enumerable.OrderBy<ParameterSyncDataRule, int>(distinctRules, DelegateCache.CachedGetSortOrder ?? (DelegateCache.CachedGetSortOrder = new Func<ParameterSyncDataRule, int>(DelegateCache.Instance.GetSortOrder)));
					// IndexItems pairs each sorted rule with its position, and AssignSortIndex
					// writes a fixed offset plus that position back into the rule. For example,
					// three rules at positions 0, 1 and 2 receive offset+0, offset+1 and offset+2,
					// which keeps their order stored in the rules themselves.
					IEnumerable<KeyValuePair<int, ParameterSyncDataRule>> indexedRules = SequenceIterators.WithEach<KeyValuePair<int, ParameterSyncDataRule>>(SequenceIterators.IndexItems<ParameterSyncDataRule>(orderedRules), DelegateCache.CachedAssignSortIndex ?? (DelegateCache.CachedAssignSortIndex = new Action<KeyValuePair<int, ParameterSyncDataRule>>(DelegateCache.Instance.AssignSortIndex)));
					// ToArray forces the whole deferred chain to run once, including the
					// AssignSortIndex side effects, before the result is cached.
					result = Enumerable.ToArray<ParameterSyncDataRule>(Enumerable.Select<KeyValuePair<int, ParameterSyncDataRule>, ParameterSyncDataRule>(indexedRules, DelegateCache.CachedSelectRule ?? (DelegateCache.CachedSelectRule = new Func<KeyValuePair<int, ParameterSyncDataRule>, ParameterSyncDataRule>(DelegateCache.Instance.SelectRule))));
					cachedRules = result;
				}
				return result;
			}
			set
			{
				cachedRules = value;
			}
		}

		internal static List<ExecutionFailureUpdater> ParameterSyncUpdaters
		{
			get
			{
				return parameterSyncUpdaters;
			}
		}

		/// <summary>
		/// The document is captured in a context object so that RegisterWithDocument can call
		/// EnsureRulesLoaded for each updater in the Slot110 list against this document.
		/// </summary>
		internal static void RegisterUpdaters(Document document)
		{
			UpdaterRegistrationContext context = new UpdaterRegistrationContext();
			context.document = document;
			SingletonHolder0467.Invoke(Slot110.Call(), new Action<ExecutionFailureUpdater>(context.RegisterWithDocument));
		}

		public bool OnStartup(UIControlledApplication application)
		{
			// When HolderDT does not accept the override setting, PowerShellExecutionOverride is
			// loaded from DuskyCanopyHolder. OnShutdown later writes that property back through
			// Nimbus3.
			bool? overrideSetting = Holder1045.Call().Value;
			if (!HolderDT.Call(ref overrideSetting))
			{
				PowerShellIntegration.PowerShellExecutionOverride = SharedHolder66.Invoke(DuskyCanopyHolder.Call());
			}
			// Captured here and written back through InstanceHolder0639 in OnShutdown, so the two
			// methods form a save-and-restore pair.
			InstanceHolder0918.Call().Value = Holder534.Invoke(DuskyCanopyHolder.Call());
			// The embedded default rules text is deserialized as ParameterSyncData. Each rule is
			// then serialized back into key form with GetRuleKey, and those keys are handed to
			// FjordKeel together with RuleKeys.
			string defaultRulesText = ReflectionExtensions.ReadText(ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Call(), StringResource.ReadString(221092)));
			FjordKeel.Invoke(RuleKeys, Enumerable.Select<ParameterSyncDataRule, string>(InstanceHolder0586.Invoke(SerializationExtensions.Deserialize<ParameterSyncData>(defaultRulesText, ResourceData.ReadInt32(48396) != 0, ResourceData.ReadInt32(48400) != 0)), DelegateCache.CachedGetRuleKey ?? (DelegateCache.CachedGetRuleKey = new Func<ParameterSyncDataRule, string>(DelegateCache.Instance.GetRuleKey))));
			string updaterName = Lahar.Call(InstanceHolder0973.Call(), new ParameterSyncCommand().CommandName);
			// The four command names are joined with a resource separator into one tag. Both
			// updaters receive this same tag.
			string[] commandNames = StringArrayFactory.CreateArray(ResourceData.ReadInt32(48404));
			commandNames[ResourceData.ReadInt32(48408)] = new ParameterSyncCommand().CommandName;
			commandNames[ResourceData.ReadInt32(48412)] = new WorksetManagerCommand().CommandName;
			commandNames[ResourceData.ReadInt32(48416)] = new ColorizerCommand().CommandName;
			commandNames[ResourceData.ReadInt32(48420)] = new MacroExecutionCommand().CommandName;
			string tag = SequenceIterators.JoinText(commandNames, StringResource.ReadString(1973));
			// The required and optional updaters differ in their label, id resource, change
			// priority, tag flag and rule provider. Each provider calls GetSelectionFilterRules
			// with its own fixed flag, so each updater sees a different subset of the rules.
			ExecutionFailureUpdater requiredUpdater = new UpdaterBuilder().WithAdditionalInformation(SingletonHolder055.Call(updaterName, StringResource.ReadString(51770), ElementHighlighter.Call())).WithUpdaterId(StringResource.ReadString(221149)).WithChangePriority((ChangePriority)ResourceData.ReadInt32(48424)).WithTag(ResourceData.ReadInt32(48428) != 0, tag).Build();
			SelectionFilterRegistry.RegisterRuleProvider(requiredUpdater, DelegateCache.CachedRequiredFilterRules ?? (DelegateCache.CachedRequiredFilterRules = new Func<Document, IEnumerable<SelectionFilterUpdaterRule>>(DelegateCache.Instance.GetRequiredFilterRules)));
			ExecutionFailureUpdater optionalUpdater = new UpdaterBuilder().WithAdditionalInformation(SingletonHolder055.Call(updaterName, StringResource.ReadString(51770), OptionalUpdaterLabel.Call())).WithUpdaterId(StringResource.ReadString(221222)).WithChangePriority((ChangePriority)ResourceData.ReadInt32(48432)).WithTag(ResourceData.ReadInt32(48436) != 0, tag).Build();
			SelectionFilterRegistry.RegisterRuleProvider(optionalUpdater, DelegateCache.CachedOptionalFilterRules ?? (DelegateCache.CachedOptionalFilterRules = new Func<Document, IEnumerable<SelectionFilterUpdaterRule>>(DelegateCache.Instance.GetOptionalFilterRules)));
			// Both updaters go to UpdaterRegistrar with the Slot110 list. RegisterUpdater is then
			// handed to SingletonHolder0467 with that list. Wherever RegisterUpdater runs, it
			// attaches the single cached OnUpdaterExecuted handler.
			UpdaterRegistrar.Invoke(Slot110.Call(), requiredUpdater);
			UpdaterRegistrar.Invoke(Slot110.Call(), optionalUpdater);
			SingletonHolder0467.Invoke(Slot110.Call(), DelegateCache.CachedRegisterUpdater ?? (DelegateCache.CachedRegisterUpdater = new Action<ExecutionFailureUpdater>(DelegateCache.Instance.RegisterUpdater)));
			return ResourceData.ReadInt32(48440) != 0;
		}

		/// <summary>
		/// Restores the two values that OnStartup captured, in the same order they were saved.
		/// </summary>
		public void OnShutdown(UIControlledApplication application)
		{
			Nimbus3.Invoke(DuskyCanopyHolder.Call(), PowerShellIntegration.PowerShellExecutionOverride);
			InstanceHolder0639.Invoke(DuskyCanopyHolder.Call(), InstanceHolder0918.Call().Value);
		}

		/// <summary>
		/// Gathers rules from the cached global Rules and from per-document configurations for
		/// parameter sync, macros and colorizer. Workset configurations are added only when
		/// SelfInstanceHolder48 accepts the document. Every source passes through the same
		/// MatchesFilter with includeFlag. The LoadConfiguration calls run now, but the filtering,
		/// the workset check and Prepare run only when the caller enumerates the result.
		/// </summary>
		internal static IEnumerable<SelectionFilterUpdaterRule> GetSelectionFilterRules(Document document, bool? includeFlag)
		{
			UpdaterFilterContext filter = new UpdaterFilterContext();
			filter.includeFlag = includeFlag;
			IEnumerable<ParameterSyncDataRule> storedRules = Enumerable.Where<ParameterSyncDataRule>(Rules, new Func<ParameterSyncDataRule, bool>(filter.MatchesFilter));
			IEnumerable<ParameterSyncDataRule> parameterSyncRules = Enumerable.Where<ParameterSyncDataRule>(InstanceHolder0586.Invoke(RevitConfigurationExtensions.LoadConfiguration<ParameterSyncData>(document)), new Func<ParameterSyncDataRule, bool>(filter.MatchesFilter));
			IEnumerable<ParameterSyncDataRule> macroRules = Enumerable.Where<ParameterSyncDataRule>(InstanceHolder0586.Invoke(RevitConfigurationExtensions.LoadConfiguration<MacroExecutionData>(document)), new Func<ParameterSyncDataRule, bool>(filter.MatchesFilter));
			IEnumerable<ParameterSyncDataRule> colorizerRules = Enumerable.Where<ParameterSyncDataRule>(InstanceHolder0586.Invoke(RevitConfigurationExtensions.LoadConfiguration<ColorizerData>(document)), new Func<ParameterSyncDataRule, bool>(filter.MatchesFilter));
			IEnumerable<ParameterSyncDataRule> rules = Enumerable.Concat<ParameterSyncDataRule>(Enumerable.Concat<ParameterSyncDataRule>(Enumerable.Concat<ParameterSyncDataRule>(storedRules, parameterSyncRules), macroRules), colorizerRules);
			if (SelfInstanceHolder48.Invoke(document))
			{
				WorksetGuidContext worksets = new WorksetGuidContext();
				// The GUIDs of the document's worksets are gathered once into a set, so each
				// workset rule is checked against it with a single lookup.
				worksets.worksetGuids = EnumerableExtensions.ToHashSet<Guid>(Enumerable.Select<Workset, Guid>(WorksetManagerCommand.GetWorksets(document), DelegateCache.CachedGetWorksetGuid ?? (DelegateCache.CachedGetWorksetGuid = new Func<Workset, Guid>(DelegateCache.Instance.GetWorksetGuid))));
				IEnumerable<ParameterSyncDataRule> worksetRules = Enumerable.Where<ParameterSyncDataRule>(InstanceHolder0586.Invoke(RevitConfigurationExtensions.LoadConfiguration<WorksetManagerData>(document)), new Func<ParameterSyncDataRule, bool>(filter.MatchesFilter));
				// Workset rules whose target GUID is not in the set get their target replaced with
				// Guid.Empty in text form, so the target still parses as a Guid later in
				// ApplyRules.
				rules = Enumerable.Concat<ParameterSyncDataRule>(rules, SequenceIterators.WithEach<ParameterSyncDataRule>(worksetRules, new Action<ParameterSyncDataRule>(worksets.ProcessWorksetRule)));
			}
			// Prepare runs on each rule as the combined sequence is enumerated. Each enumeration
			// calls it again.
			return SequenceIterators.WithEach<ParameterSyncDataRule>(rules, DelegateCache.CachedApplyRule ?? (DelegateCache.CachedApplyRule = new Action<ParameterSyncDataRule>(DelegateCache.Instance.ApplyRule)));
		}

		private static Dictionary<string, Dictionary<string, HashSet<ElementId>>> ExecutionFailures
		{
			get
			{
				// Keyed by the FormatRuleKey text of the failing rule. Each value maps a detail
				// key to the ids of the affected elements. EndSession splits these keys back into
				// a rule name and a rule type when it writes the log.
				return Setting<Dictionary<string, Dictionary<string, HashSet<ElementId>>>>.GetOrCreate(StringResource.ReadString(221295), ResourceData.ReadInt32(48444) != 0);
			}
		}

		private static Dictionary<string, ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>>> PendingMacros
		{
			get
			{
				// Keyed by rule name. Item1 is the macro found on first use, Item2 holds ids from
				// additions, and Item3 holds ids from modifications that are not already in Item2.
				// EndSession runs each entry and writes both id sets to a file.
				return Setting<Dictionary<string, ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>>>>.GetOrCreate(StringResource.ReadString(221368), ResourceData.ReadInt32(48448) != 0);
			}
		}

		internal static void ApplyRulesToElements(IEnumerable<ParameterSyncDataRule> rules, FilteredElementCollector collector, ValidatableForm ownerForm, string progressTitle, View view = null)
		{
			ApplyRulesContext context = new ApplyRulesContext();
			context.progressTitle = progressTitle;
			context.view = view;
			// Rules are ordered by GetSortKey and materialized, so the length check and every
			// later pass see one fixed array. When the length is at or below a resource threshold,
			// nothing is collected and no dialog is shown.
			context.rules = Enumerable.ToArray<ParameterSyncDataRule>(SelectionFilterRegistry.OrderRulesByPriority<ParameterSyncDataRule>(rules, DelegateCache.CachedGetSortKey ?? (DelegateCache.CachedGetSortKey = new Func<ParameterSyncDataRule, int>(DelegateCache.Instance.GetSortKey))));
			if (context.rules == null || (int)ParameterSyncRuleArrayLengthReader.GetLength(context.rules) <= ResourceData.ReadInt32(48452))
			{
				return;
			}
			IEnumerable<ParameterSyncDataRule> scopedRules = SequenceIterators.WithEach<ParameterSyncDataRule>(context.rules, DelegateCache.CachedRunRule ?? (DelegateCache.CachedRunRule = new Action<ParameterSyncDataRule>(DelegateCache.Instance.RunRule)));
			// The categories of all rules are combined without repeats into one element filter.
			// Only elements in at least one rule's category are visited, and each element is later
			// matched again against the rules for its own category.
			IEnumerable<BuiltInCategory> categories = Enumerable.Distinct<BuiltInCategory>(Enumerable.SelectMany<ParameterSyncDataRule, BuiltInCategory>(scopedRules, DelegateCache.CachedGetCategories ?? (DelegateCache.CachedGetCategories = new Func<ParameterSyncDataRule, IEnumerable<BuiltInCategory>>(DelegateCache.Instance.GetCategories))));
			context.matchedElements = SingletonHolder1134.Invoke(CollectorFactory.Invoke(Holder995.Invoke(collector), RevitExtensions2.GetElementFilter(categories)));
			ProgressTrackerDialog dialog = InstanceHolder743.Call();
			System.Windows.Forms.IWin32Window owner = ownerForm;
			// A null ownerForm falls back to MainWindow, and a null title falls back to a resource
			// string. Whether cancelling throws depends on whether the title is empty. The same
			// SingletonHolder532 figure goes into the info text and the progress value, and Run
			// hands the dialog to RunWithProgress.
			dialog.SetOwner(owner ?? ColorizerSettingsKey.MainWindow).SetThrowOnCancelation((StringExtensions.IsNullOrEmpty(context.progressTitle) ? 1 : 0) == ResourceData.ReadInt32(48456)).SetTitle(context.progressTitle ?? StringResource.ReadString(221441)).SetInfo(Lahar.Call(ProgressInfoText.Call(), (object)SingletonHolder532.Invoke(context.matchedElements))).SetProgressValue(SingletonHolder532.Invoke(context.matchedElements)).Run(new Action<ProgressTrackerDialog>(context.RunWithProgress));
		}

		/// <summary>
		/// Applies the rules to the given elements of the active document, as ApplyRulesToElements
		/// does for a collector.
		/// </summary>
		internal static void Apply(IEnumerable<ParameterSyncDataRule> rules, ICollection<ElementId> elementIds, ValidatableForm ownerForm, string progressTitle, View view = null)
		{
			// Element ids are resolved against the active document, whatever document the given
			// view belongs to.
			ApplyRulesToElements(rules, RevitExtensions2.GetElements(ColorizerSettingsKey.ActiveDocument, null, elementIds), ownerForm, progressTitle, view);
		}

		private static void OnUpdaterExecuted(object sender, UpdaterData data)
		{
			UpdaterContext context = new UpdaterContext();
			HashSet<ElementId> addedIds;
			HashSet<ElementId> modifiedIds;
			// GetApplicableRules returns the rules for this updater and, through out parameters,
			// the added and modified id sets. When no rules apply, the method returns without
			// resolving the document.
			context.ruleSet = Enumerable.ToArray<ParameterSyncDataRule>(SelectionFilterRegistry.GetApplicableRules<ParameterSyncDataRule>(ParameterTargetCaster.CastToParameterTarget(sender), data, ResourceData.ReadInt32(48460) != 0, out addedIds, out modifiedIds));
			if (EnumerableExtensions.IsNullOrEmpty<ParameterSyncDataRule>(context.ruleSet))
			{
				return;
			}
			context.document = SelfInstanceHolder28.Invoke(data);
			// Two groups are built, one for additions and one for modifications. Each pairs an
			// ExecuteOn value with the matching id set and a second id collection taken from the
			// updater data. ProcessExecuteGroup later decides which of the two collections to
			// walk.
			ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>>[] executeGroups = ExecuteOnTupleArrayFactory.CreateTupleArray(ResourceData.ReadInt32(48464));
			executeGroups[ResourceData.ReadInt32(48468)] = new ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>>((ExecuteOn)ResourceData.ReadInt32(48472), addedIds, Holder1323.Invoke(data));
			executeGroups[ResourceData.ReadInt32(48476)] = new ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>>((ExecuteOn)ResourceData.ReadInt32(48480), modifiedIds, InstanceHolder852.Invoke(data));
			SequenceIterators.ForEach<ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>>>(executeGroups, new Action<ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>>>(context.ProcessExecuteGroup));
		}

		/// <summary>
		/// Element types and invalid elements are skipped before a session starts. For each
		/// remaining rule, ApplyRules checks the insulation exclusion and the rule's selection
		/// filter for this one element, then does the type-specific work. Only that type-specific
		/// work sits inside the try, so an exception from the earlier checks leaves the method.
		/// </summary>
		private static void ApplyRules(Element element, IEnumerable<ParameterSyncDataRule> rules, bool isAddition, View view = null)
		{
			// Declared outside the loop and reused by reference, so a parameter-sync lookup
			// overwrites whatever an earlier rule left in it.
			ElementId lookedUpId = null;
			// One context serves every rule in this call. The view predicate it creates is cached
			// in its viewPredicate field and reused by later colorizer rules.
			ViewFilterContext viewFilter = new ViewFilterContext();
			viewFilter.targetView = view;
			if (!RevitExtensions2.IsValid(element) || ElementTypeCaster2.AsElementType(element) != null)
			{
				return;
			}
			// StartSession runs for every valid element, so the session collections and the
			// EndSession subscription are in place before any rule touches them.
			StartSession();
			StaticHolder91.Call().LogInfo(MessageFormatter.Call(StringResource.ReadString(221466), SingletonHolder1314.Invoke(element), (object)isAddition));
			IEnumerator<ParameterSyncDataRule> enumerator = SelfHolder272.Invoke(rules);
			try
			{
				while (ViewFilter.Invoke(enumerator))
				{
					ParameterSyncDataRule rule = SingletonHolder0847.Invoke(enumerator);
					StaticHolder91.Call().LogDebug(NameQuoter.Call(StringResource.ReadString(221517), (object)InstanceHolder1074.Invoke(rule), RuleFlagReader.Invoke(rule) ? StringResource.ReadString(221554) : "", SingletonHolder0343.Invoke(rule)));
					// Kept in a local because the workset branch can replace it before throwing,
					// so that failure is recorded under a different name.
					string ruleName = SingletonHolder0343.Invoke(rule);
					Document document = SingletonHolder0246.Invoke(element);
					if (!Davit.Invoke(rule) && RevitExtensions2.IsInsulationExcluded(element))
					{
						StaticHolder91.Call().LogDebug(StringResource.ReadString(221573));
						continue;
					}
					alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter = Holder064.Invoke(rule);
					List<ElementId> elementIds = SelfInstanceHolder045.Call();
					SlotHolder114.Invoke(elementIds, SingletonHolder1314.Invoke(element));
					// The rule's selection filter is run with only this element's id. An empty
					// result means the element does not pass the filter, and the rule is skipped
					// for it.
					if (EnumerableExtensions.IsNullOrEmpty<LinkedElementWrapper>(selectionFilter.Collect_Elements_WithVR(document, ResourceData.ReadInt32(48484) != 0, elementIds, ResourceData.ReadInt32(48488) != 0, null, BuiltInCategoryEnumeratorHolder.BuiltInCategories)))
					{
						StaticHolder91.Call().LogDebug(StringResource.ReadString(221690));
						continue;
					}
					try
					{
						ViewApplyContext viewApply = new ViewApplyContext();
						switch (InstanceHolder1074.Invoke(rule))
						{
						case ParameterSyncDataRule.RuleTypes.Macro:
							// The macro is looked up only the first time a rule name appears in
							// the session. A missing macro throws, and the throw is recorded as a
							// failure for this element.
							if (!Holder0652.Invoke(PendingMacros, SingletonHolder0343.Invoke(rule)))
							{
								Macro macro = MacroExecutionCommand.FindMacro(SelfInstanceHolder63.Invoke(rule), SingletonHolder0246.Invoke(element), SelfHolder1194.Invoke(rule));
								if (macro == null)
								{
									throw StaticHolder08.Call(Lahar.Call(InstanceHolder1125.Call(), SelfHolder1194.Invoke(rule)));
								}
								HolderKiloFour.Invoke(PendingMacros, SingletonHolder0343.Invoke(rule), new ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>>(macro, InstanceHolder139.Call(), InstanceHolder139.Call()));
							}
							if (isAddition)
							{
								ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>> pendingMacro = InstanceHolder06512.Invoke(PendingMacros, SingletonHolder0343.Invoke(rule));
								HashSetAdder.Invoke(pendingMacro.Item2, SingletonHolder1314.Invoke(element));
							}
							else
							{
								ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>> pendingMacro = InstanceHolder06512.Invoke(PendingMacros, SingletonHolder0343.Invoke(rule));
								// An element added and then modified in the same session is queued
								// once, in the added set. For example, element 7 added and then
								// modified leaves Item2 holding 7 and Item3 empty.
								if (!HostSetContains.Invoke(pendingMacro.Item2, SingletonHolder1314.Invoke(element)))
								{
									ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>> modifiedMacro = InstanceHolder06512.Invoke(PendingMacros, SingletonHolder0343.Invoke(rule));
									HashSetAdder.Invoke(modifiedMacro.Item3, SingletonHolder1314.Invoke(element));
								}
							}
							break;
						case ParameterSyncDataRule.RuleTypes.Workset:
							{
								// Without SelfInstanceHolder48 accepting the document, the failure
								// is recorded under a resource name instead of the rule name.
								if (!SelfInstanceHolder48.Invoke(document))
								{
									ruleName = StringResource.ReadString(221749);
									throw StaticHolder08.Call(SelfInstanceHolder39.Call());
								}
								WorksetTable worksetTable = HolderIslet.Invoke(document);
								// The rule's target is parsed as a Guid. A target that is not
								// valid Guid text makes the constructor throw FormatException,
								// which is recorded like any other failure.
								Workset workset = worksetTable == null ? null : Glacier3.Call(worksetTable, new Guid(SelfHolder1194.Invoke(rule)));
								if (workset == null)
								{
									throw StaticHolder08.Call(SelfInstanceHolder322.Call());
								}
								// The found workset's id is written into the element's built-in
								// parameter.
								SelfHolder1113.Invoke(ServiceHolder74.Invoke(element, (BuiltInParameter)ResourceData.ReadInt32(48492)), SentinelHolder1142.Invoke(InstanceHolder0468.Invoke(workset)));
								break;
							}
						case ParameterSyncDataRule.RuleTypes.Colorizer:
							{
								viewApply.elements = EnumerableExtensions.Yield<Element>(element);
								IEnumerable<View> views = Enumerable.Cast<View>(LinkedElementExtensions.ToElements(SharedHolder116.Invoke(rule).Collect_Elements_WithVR(document, ResourceData.ReadInt32(48496) != 0, null, ResourceData.ReadInt32(48500) != 0, null, BuiltInCategoryEnumeratorHolder.BuiltInCategories)));
								// When a target view was passed, only views with the same id
								// match. Otherwise IsTargetView returns a fixed resource flag for
								// every view.
								Func<View, bool> isTargetView = viewFilter.viewPredicate;
								if (isTargetView == null)
								{
									isTargetView = viewFilter.viewPredicate = new Func<View, bool>(viewFilter.IsTargetView);
								}
								View[] targetViews = Enumerable.ToArray<View>(Enumerable.Where<View>(views, isTargetView));
								// One kind of colorizer rule only clears the colour override on
								// the element in each target view. The other kind builds a full
								// OverrideGraphicSettings first.
								if (SelfInstanceHolder089.Invoke(rule))
								{
									SequenceIterators.ForEach<View>(targetViews, new Action<View>(viewApply.ApplyElementsToView));
								}
								else
								{
									ViewOverrideContext viewOverride = new ViewOverrideContext();
									viewOverride.parent = viewApply;
									FillPatternElement surfacePattern = RevitExtensions2.FindByName<FillPatternElement>(document, SingletonHolder0443.Invoke(rule), null, ResourceData.ReadInt32(48504) != 0);
									// A pattern name that finds no FillPatternElement falls back
									// to the id from SelfHolder127, so the override setters always
									// receive an id.
									ElementId surfacePatternId = surfacePattern == null ? null : SingletonHolder1314.Call(surfacePattern);
									if (surfacePatternId == null)
									{
										surfacePatternId = SelfHolder127.Call();
									}
									FillPatternElement cutPattern = RevitExtensions2.FindByName<FillPatternElement>(document, InstanceHolder0154.Invoke(rule), null, ResourceData.ReadInt32(48508) != 0);
									ElementId cutPatternId = cutPattern == null ? null : SingletonHolder1314.Call(cutPattern);
									if (cutPatternId == null)
									{
										cutPatternId = SelfHolder127.Call();
									}
									viewOverride.overrides = SelfHolder19.Call();
									// The two line colours are always set. The surface and cut
									// fill colours and patterns are set only when InstanceHolder71
									// accepts the rule's surface pattern name.
									StaticHolder224.Invoke(viewOverride.overrides, RevitExtensions2.ToRevitColor(Slot047.Invoke(rule)));
									StaticHolder822.Invoke(viewOverride.overrides, RevitExtensions2.ToRevitColor(Slot047.Invoke(rule)));
									if (InstanceHolder71.Call(SingletonHolder0443.Invoke(rule), InstanceHolder0529.Call()))
									{
										SentinelHolder040.Invoke(viewOverride.overrides, RevitExtensions2.ToRevitColor(Slot047.Invoke(rule)));
										SelfHolder992.Invoke(viewOverride.overrides, surfacePatternId);
										SurfaceBackgroundColorSetter.Invoke(viewOverride.overrides, RevitExtensions2.ToRevitColor(Slot047.Invoke(rule)));
										PatternIdSetter.Invoke(viewOverride.overrides, surfacePatternId);
										CutForegroundColorSetter.Invoke(viewOverride.overrides, RevitExtensions2.ToRevitColor(SlotHolder076.Invoke(rule)));
										Holder924.Invoke(viewOverride.overrides, cutPatternId);
										CutBackgroundColorSetter.Invoke(viewOverride.overrides, RevitExtensions2.ToRevitColor(SlotHolder076.Invoke(rule)));
										viewOverride.overrides.SetCutBackgroundPatternId(cutPatternId);
									}
									SequenceIterators.ForEach<View>(targetViews, new Action<View>(viewOverride.ApplyOverridesToView));
								}
								break;
							}
						case ParameterSyncDataRule.RuleTypes.ParameterSync:
							{
								Parameter parameter;
								// A parameter that cannot be found throws, so the rule is recorded
								// as failed for this element instead of being skipped.
								if (!RevitExtensions2.TryGetParameter(element, SingletonHolder0909.Invoke(rule), out parameter, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ResourceData.ReadInt32(48512)))
								{
									throw StaticHolder08.Call(Lahar.Call(AlphaBox.Call(), SingletonHolder0909.Invoke(rule)));
								}
								bool skipped;
								object value = PowerShellIntegration.EvaluateValue(rule, element, InstanceHolder025.Invoke(parameter), out skipped, RuleFlagReader.Invoke(rule), StaticHolder0342.Invoke(rule), null, ResourceData.ReadInt32(48516) != 0);
								// When EvaluateValue reports the value as skipped, only a log
								// entry is written and the parameter keeps its value.
								if (skipped)
								{
									StaticHolder91.Call().LogInfo(SingletonHolder055.Call(StringResource.ReadString(47285), SingletonHolder0343.Invoke(rule), StringResource.ReadString(221780)));
								}
								else
								{
									string errorText;
									if (!RevitExtensions2.TryGetValueText(parameter, value, out errorText))
									{
										// When the value cannot be turned into parameter text,
										// only one storage kind is retried as a lookup by name.
										// Any other kind rethrows the conversion error text.
										if ((int)InstanceHolder025.Invoke(parameter) != ResourceData.ReadInt32(48520))
										{
											throw StaticHolder08.Call(errorText);
										}
										ItemComparerType idKind = RevitExtensions2.GetParameterKind(Holder10310.Invoke(parameter));
										string text = value != null ? LookUpValueReader.Invoke(value) : StringHolder.Text;
										// An empty name becomes the id from SelfHolder127. Any
										// other name must be found in the name-to-id map for the
										// parameter's kind, or an error naming the parameter, the
										// kind and the text is thrown.
										if (StringExtensions.IsNullOrEmpty(text))
										{
											value = SelfHolder127.Call();
										}
										else
										{
											Dictionary<string, ElementId> lookup;
											// The lookup text passes through Holder742 just as
											// RekeyByName keys the map, so the query and the keys
											// are transformed the same way.
											if (!TryGetLookup(idKind, document, out lookup) || !Holder192.Invoke(lookup, Holder742.Invoke(InstanceHolder236.Invoke(text)), ref lookedUpId))
											{
												throw StaticHolder08.Call(NameQuoter.Call(SingletonHolder1208.Call(), InstanceHolder03010.Invoke(Holder10310.Invoke(parameter)), idKind.ToString(), text));
											}
											value = lookedUpId;
										}
									}
									StaticHolder91.Call().LogInfo(NameQuoter.Call(StringResource.ReadString(221815), SingletonHolder0343.Invoke(rule), InstanceHolder03010.Invoke(Holder10310.Invoke(parameter)), value));
									RevitExtensions2.SetParameterValue(element, InstanceHolder03010.Invoke(Holder10310.Invoke(parameter)), value, ResourceData.ReadInt32(48524) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ResourceData.ReadInt32(48528));
								}
								break;
							}
						}
					}
					catch (Exception exception)
					{
						// The failure is keyed by rule type and name and records this element's
						// id. The loop then moves on to the next rule.
						PowerShellIntegration.RecordException(exception, ExecutionFailures, FormatRuleKey(ruleName, InstanceHolder1074.Invoke(rule)), SingletonHolder1314.Invoke(element));
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					// Runs even when an exception escapes the loop, so the rule enumerator is
					// handed to InstanceHolder0177 in every case.
					InstanceHolder0177.Invoke(enumerator);
				}
			}
		}

		private static string FormatRuleKey(string ruleName, ParameterSyncDataRule.RuleTypes ruleType)
		{
			// Combines the rule type and name around the separator from resource 21210. EndSession
			// splits failure keys on that same resource string to recover both parts.
			return NameQuoter.Call(StringResource.ReadString(141583), (object)ruleType, StringResource.ReadString(21210), ruleName);
		}

		internal static bool ParameterSyncSessionStarted
		{
			get
			{
				return parameterSyncSessionStarted;
			}
			set
			{
				parameterSyncSessionStarted = value;
			}
		}

		private static void StartSession()
		{
			// Returns at once when StaticHolder38 reports true, so the setup below runs only once
			// per session.
			if (StaticHolder38.Call())
			{
				return;
			}
			Umbrella.Call(ResourceData.ReadInt32(48532) != 0);
			EventBuilder eventBuilder = Holder0744.Call();
			string eventName = SingletonHolder055.Call(StringResource.ReadString(221866), new ParameterSyncCommand().CommandName, StringResource.ReadString(221879));
			// The handler is cached in EventHandlers, so every session subscribes the same
			// delegate instance.
			Action endSession = EventHandlers.MacroQueueAction;
			if (endSession == null)
			{
				endSession = new Action(EndSession);
				EventHandlers.MacroQueueAction = endSession;
			}
			eventBuilder.Subscribe(eventName, endSession);
			// Both session collections are passed to helpers before any rule runs. The helper used
			// here on ExecutionFailures is the one EndSession calls after writing the log.
			InstanceHolder05010.Invoke(ExecutionFailures);
			SelfHolder54.Invoke(PendingMacros);
		}

		internal static Dictionary<string, ElementId> MaterialLookup
		{
			get
			{
				return materialLookup;
			}
			set
			{
				materialLookup = value;
			}
		}

		internal static Dictionary<string, ElementId> ImageLookup
		{
			get
			{
				return imageLookup;
			}
			set
			{
				imageLookup = value;
			}
		}

		internal static Dictionary<string, ElementId> LoadClassificationLookup
		{
			get
			{
				return loadClassificationLookup;
			}
			set
			{
				loadClassificationLookup = value;
			}
		}

		/// <summary>
		/// Material, image and load-classification maps are each built once through RekeyByName and
		/// then reused until EndSession resets them. Any other kind leaves lookup null and returns
		/// false, which ApplyRules turns into an exception.
		/// </summary>
		private static bool TryGetLookup(ItemComparerType idKind, Document document, out Dictionary<string, ElementId> lookup)
		{
			lookup = null;
			if (ItemEqualityComparer2.ItemsEqual(idKind, ItemComparerType.Material))
			{
				if (SharedHolder107.Call() == null)
				{
					Holder74.Call(RekeyByName(RevitExtensions2.GetMaterialIds(document)));
				}
				lookup = SharedHolder107.Call();
			}
			else if (ItemEqualityComparer2.ItemsEqual(idKind, ItemComparerType.Image))
			{
				if (StaticHolder41.Call() == null)
				{
					SelfHolder0362.Call(RekeyByName(RevitExtensions2.GetImageTypeIds(document)));
				}
				lookup = StaticHolder41.Call();
			}
			else if (ItemEqualityComparer2.ItemsEqual(idKind, ItemComparerType.LoadClassification))
			{
				if (SingletonHolder89.Call() == null)
				{
					LoadClassificationLookupSetter.Call(RekeyByName(RevitExtensions2.GetLoadClassificationIds(document)));
				}
				lookup = SingletonHolder89.Call();
			}
			return lookup != null;
		}

		private static void EndSession()
		{
			// The three maps are reset first, so the next session rebuilds them from the
			// document's current materials, images and load classifications.
			Holder74.Call(ElementIdLookupSlot.ElementIdLookup);
			SelfHolder0362.Call(ElementIdLookupSlot.ElementIdLookup);
			LoadClassificationLookupSetter.Call(ElementIdLookupSlot.ElementIdLookup);
			Umbrella.Call(ResourceData.ReadInt32(48536) != 0);
			// The loop runs while PendingMacros has any entry, so each pass has to take its entry
			// out before the macro runs. A macro that throws therefore cannot stay queued.
			while (PendingMacros.Any<KeyValuePair<string, ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>>>>())
			{
				KeyValuePair<string, ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>>> pending = PendingMacros.First<KeyValuePair<string, ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>>>>();
				InstanceHolder11810.Invoke(PendingMacros, SelfHolder1233.Call(ref pending));
				ValueTuple<Macro, HashSet<ElementId>, HashSet<ElementId>> entry = StaticHolder1053.Call(ref pending);
				Macro macro = entry.Item1;
				HashSet<ElementId> addedIds = entry.Item2;
				HashSet<ElementId> modifiedIds = entry.Item3;
				// The file path is built from the rule name. The file holds one line per id set,
				// each set's ids joined by the JoinElementIds separator, so the macro can read
				// which elements were added and which were modified.
				string idFilePath = SingletonHolder004.Call(InstanceHolder1265.Call(), SingletonHolder055.Call(StringResource.ReadString(221896), SelfHolder1233.Call(ref pending), StringResource.ReadString(4852)));
				HashSet<ElementId>[] idSets = ElementIdSetArrayFactory.CreateArray(ResourceData.ReadInt32(48540));
				idSets[ResourceData.ReadInt32(48544)] = addedIds;
				idSets[ResourceData.ReadInt32(48548)] = modifiedIds;
				Func<HashSet<ElementId>, string> joinIds = DelegateCache.CachedJoinElementIds;
				if (joinIds == null)
				{
					joinIds = new Func<HashSet<ElementId>, string>(DelegateCache.Instance.JoinElementIds);
					DelegateCache.CachedJoinElementIds = joinIds;
				}
				SingletonHolder0827.Call(idFilePath, SequenceIterators.JoinText(Enumerable.Select<HashSet<ElementId>, string>(idSets, joinIds), LineSeparatorProvider.Call()));
				try
				{
					FrostAnchor.Invoke(macro);
				}
				catch (Exception exception)
				{
					Dictionary<string, Dictionary<string, HashSet<ElementId>>> failures = ExecutionFailures;
					// A failing macro is recorded under a macro-type rule key, together with every
					// id from both of its sets.
					string failureKey = FormatRuleKey(SelfHolder1233.Call(ref pending), (ParameterSyncDataRule.RuleTypes)ResourceData.ReadInt32(48552));
					Dictionary<string, HashSet<ElementId>> failureDetails = Holder0096.Call();
					InstanceHolder05013.Invoke(failureDetails, Canyon3.Call(ServiceHolder032.Call(), InstanceHolder063.Invoke(exception)), EnumerableExtensions.ToHashSet<ElementId>(Enumerable.Concat<ElementId>(addedIds, modifiedIds)));
					ServiceHolder1242.Invoke(failures, failureKey, failureDetails);
				}
			}
			if (ExecutionFailures.Any<KeyValuePair<string, Dictionary<string, HashSet<ElementId>>>>())
			{
				Dictionary<string, Dictionary<string, HashSet<ElementId>>>.Enumerator enumerator = InstanceHolder1354.Invoke(ExecutionFailures);
				try
				{
					while (DictionaryEnumeratorMover.Call(ref enumerator))
					{
						KeyValuePair<string, Dictionary<string, HashSet<ElementId>>> failure = DeltaBox.Call(ref enumerator);
						string failureKey = InstanceHolder0137.Call(ref failure);
						string[] separators = StringArrayFactory.CreateArray(ResourceData.ReadInt32(48556));
						separators[ResourceData.ReadInt32(48560)] = StringResource.ReadString(21210);
						// The failure key is split back into rule name and rule type. The type
						// selects the command name under which WriteLogEntry logs the entry, and
						// unknown types fall back to a resource name.
						string[] keyParts = KappaBox.Invoke(failureKey, separators, (StringSplitOptions)ResourceData.ReadInt32(48564));
						string ruleName = keyParts[ResourceData.ReadInt32(48568)];
						ParameterSyncDataRule.RuleTypes ruleType = EnumHelper.ParseEnum<ParameterSyncDataRule.RuleTypes>(keyParts[ResourceData.ReadInt32(48572)]);
						string commandName;
						switch (ruleType)
						{
						case ParameterSyncDataRule.RuleTypes.Macro:
							commandName = new MacroExecutionCommand().CommandName;
							break;
						case ParameterSyncDataRule.RuleTypes.ParameterSync:
							commandName = new ParameterSyncCommand().CommandName;
							break;
						case ParameterSyncDataRule.RuleTypes.Workset:
							commandName = new WorksetManagerCommand().CommandName;
							break;
						case ParameterSyncDataRule.RuleTypes.Colorizer:
							commandName = new ColorizerCommand().CommandName;
							break;
						default:
							commandName = InstanceHolder0944.Call();
							break;
						}
						PowerShellIntegration.WriteLogEntry(failure, commandName, ruleName);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
				// Runs only when there were failures, after each one has been logged.
				InstanceHolder05010.Invoke(ExecutionFailures);
			}
		}

		internal static Dictionary<string, ElementId> RekeyByName(Dictionary<string, ElementId> lookup)
		{
			Func<KeyValuePair<string, ElementId>, string> getKeyName = DelegateCache.CachedGetKeyName;
			if (getKeyName == null)
			{
				getKeyName = new Func<KeyValuePair<string, ElementId>, string>(DelegateCache.Instance.GetKeyName);
				DelegateCache.CachedGetKeyName = getKeyName;
			}
			// Entries whose keys Holder742 maps to the same text are reduced to one before
			// ToDictionary runs. Without that step, ToDictionary would throw ArgumentException on
			// the duplicate key.
			IEnumerable<KeyValuePair<string, ElementId>> distinctEntries = SequenceIterators.DistinctBy<KeyValuePair<string, ElementId>, string>(lookup, getKeyName);
			return Enumerable.ToDictionary<KeyValuePair<string, ElementId>, string, ElementId>(distinctEntries, DelegateCache.CachedGetLookupName ?? (DelegateCache.CachedGetLookupName = new Func<KeyValuePair<string, ElementId>, string>(DelegateCache.Instance.GetLookupName)), DelegateCache.CachedGetElementId ?? (DelegateCache.CachedGetElementId = new Func<KeyValuePair<string, ElementId>, ElementId>(DelegateCache.Instance.GetElementId)));
		}

		[Serializable]
		internal sealed class DelegateCache
		{
			public static Func<string, ParameterSyncDataRule> CachedParseRule;

			public static Func<ParameterSyncDataRule, string> CachedGetName;

			public static Func<ParameterSyncDataRule, int> CachedGetSortOrder;

			public static Action<KeyValuePair<int, ParameterSyncDataRule>> CachedAssignSortIndex;

			public static Func<KeyValuePair<int, ParameterSyncDataRule>, ParameterSyncDataRule> CachedSelectRule;

			public static Func<ParameterSyncDataRule, string> CachedGetRuleKey;

			public static Func<Document, IEnumerable<SelectionFilterUpdaterRule>> CachedRequiredFilterRules;

			public static Func<Document, IEnumerable<SelectionFilterUpdaterRule>> CachedOptionalFilterRules;

			public static Action<ExecutionFailureUpdater> CachedRegisterUpdater;

			public static Func<Workset, Guid> CachedGetWorksetGuid;

			public static Action<ParameterSyncDataRule> CachedApplyRule;

			public static Func<ParameterSyncDataRule, int> CachedGetSortKey;

			public static Action<ParameterSyncDataRule> CachedRunRule;

			public static Func<ParameterSyncDataRule, IEnumerable<BuiltInCategory>> CachedGetCategories;

			public static Action<ExecutionFailureUpdater> CachedEnableUpdater;

			public static Action<ExecutionFailureUpdater> CachedDisableUpdater;

			public static Func<ParameterSyncDataRule, bool> CachedIsEnabled;

			public static Func<KeyValuePair<string, ElementId>, string> CachedGetKeyName;

			public static Func<KeyValuePair<string, ElementId>, string> CachedGetLookupName;

			public static Func<KeyValuePair<string, ElementId>, ElementId> CachedGetElementId;

			public static Func<HashSet<ElementId>, string> CachedJoinElementIds;

			public static readonly DelegateCache Instance = Holder274.Call();

			public DelegateCache()
			{
			}

			internal ParameterSyncDataRule ParseRule(string ruleKey)
			{
				return SerializationExtensions.Deserialize<ParameterSyncDataRule>(ruleKey, ResourceData.ReadInt32(108252) != 0, ResourceData.ReadInt32(108256) != 0);
			}

			internal string GetName(ParameterSyncDataRule rule)
			{
				return SingletonHolder0343.Invoke(rule);
			}

			internal int GetSortOrder(ParameterSyncDataRule rule)
			{
				return StaticHolder972.Invoke(rule);
			}

			internal void AssignSortIndex(KeyValuePair<int, ParameterSyncDataRule> indexedRule)
			{
				ZephyrDial.Invoke(Holder1220.Call(ref indexedRule), ResourceData.ReadInt32(108260) != 0);
				// Writes a resource flag into the rule, then writes a fixed offset plus the rule's
				// position in the sorted order.
				Vista.Invoke(Holder1220.Call(ref indexedRule), ResourceData.ReadInt32(108264) + InstanceHolder0678.Call(ref indexedRule));
			}

			internal ParameterSyncDataRule SelectRule(KeyValuePair<int, ParameterSyncDataRule> indexedRule)
			{
				return Holder1220.Call(ref indexedRule);
			}

			internal string GetRuleKey(ParameterSyncDataRule rule)
			{
				return SerializationExtensions.Serialize<ParameterSyncDataRule>(rule);
			}

			internal IEnumerable<SelectionFilterUpdaterRule> GetRequiredFilterRules(Document document)
			{
				// The required and optional providers differ only in the flag they pass to
				// GetSelectionFilterRules.
				return GetSelectionFilterRules(document, new bool?(ResourceData.ReadInt32(108268) != 0));
			}

			internal IEnumerable<SelectionFilterUpdaterRule> GetOptionalFilterRules(Document document)
			{
				return GetSelectionFilterRules(document, new bool?(ResourceData.ReadInt32(108272) != 0));
			}

			internal void RegisterUpdater(ExecutionFailureUpdater updater)
			{
				ExecutionFailureUpdater target = updater;
				// The handler is cached in EventHandlers, so every updater gets the same delegate
				// instance attached to its Executed event.
				EventHandler<UpdaterData> handler = EventHandlers.DocumentChangedHandler;
				if (handler == null)
				{
					handler = new EventHandler<UpdaterData>(OnUpdaterExecuted);
					EventHandlers.DocumentChangedHandler = handler;
				}
				target.Executed += handler;
			}

			internal Guid GetWorksetGuid(Workset workset)
			{
				return SelfHolder69.Invoke(workset);
			}

			internal void ApplyRule(ParameterSyncDataRule rule)
			{
				rule.Prepare();
			}

			internal int GetSortKey(ParameterSyncDataRule rule)
			{
				// Returns one of two resource values depending on the same rule flag that
				// MatchesFilter compares. OrderRulesByPriority uses that value to group the rules.
				if (!InstanceHolder09011.Invoke(rule))
				{
					return ResourceData.ReadInt32(108276);
				}
				return ResourceData.ReadInt32(108280);
			}

			internal void RunRule(ParameterSyncDataRule rule)
			{
				rule.UpdateExecuteScope();
			}

			internal IEnumerable<BuiltInCategory> GetCategories(ParameterSyncDataRule rule)
			{
				return Kelvin.Invoke(rule);
			}

			internal void EnableUpdater(ExecutionFailureUpdater updater)
			{
				updater.DisableUpdater();
			}

			internal void DisableUpdater(ExecutionFailureUpdater updater)
			{
				updater.EnableUpdater();
			}

			internal bool IsEnabled(ParameterSyncDataRule rule)
			{
				return SingletonHolder08410.Invoke(rule);
			}

			internal string GetKeyName(KeyValuePair<string, ElementId> entry)
			{
				// GetKeyName and GetLookupName must apply the same transform. RekeyByName
				// deduplicates with one and keys the dictionary with the other, and any difference
				// would let duplicate keys reach ToDictionary.
				return Holder742.Invoke(InstanceHolder0045.Call(ref entry));
			}

			internal string GetLookupName(KeyValuePair<string, ElementId> entry)
			{
				return Holder742.Invoke(InstanceHolder0045.Call(ref entry));
			}

			internal ElementId GetElementId(KeyValuePair<string, ElementId> entry)
			{
				return InstanceHolder0297.Call(ref entry);
			}

			internal string JoinElementIds(HashSet<ElementId> elementIds)
			{
				// Produces one line of the macro id file written by EndSession.
				return SequenceIterators.JoinToString<ElementId>(elementIds, StringResource.ReadString(296740));
			}
		}

		private sealed class UpdaterFilterContext
		{
			public bool? includeFlag;

			public UpdaterFilterContext()
			{
			}

			/// <summary>
			/// When HolderDT accepts includeFlag, a rule matches only if its InstanceHolder09011
			/// flag equals the value read from includeFlag. Otherwise every rule gets the same
			/// fixed resource result. The non-short-circuit &amp; evaluates both sides every time.
			/// </summary>
			internal bool MatchesFilter(ParameterSyncDataRule rule)
			{
				if (HolderDT.Call(ref includeFlag))
				{
					bool isOptional = InstanceHolder09011.Invoke(rule);
					bool? flag = includeFlag;
					return isOptional == InstanceHolder08813.Call(ref flag) & HolderDT.Call(ref flag);
				}
				return ResourceData.ReadInt32(108284) != 0;
			}
		}

		private sealed class WorksetGuidContext
		{
			public HashSet<Guid> worksetGuids;

			public WorksetGuidContext()
			{
			}

			internal void ProcessWorksetRule(ParameterSyncDataRule rule)
			{
				// Leaves the rule unchanged when its target GUID belongs to one of the document's
				// worksets.
				if (!Holder0164.Invoke(worksetGuids, new Guid(SelfHolder1194.Invoke(rule))))
				{
					ParameterSyncDataRule missingRule = rule;
					Guid emptyGuid = Guid.Empty;
					SingletonHolder0422.Invoke(missingRule, emptyGuid.ToString());
				}
			}
		}

		private sealed class ApplyRulesContext
		{
			public string progressTitle;

			public IList<Element> matchedElements;

			public ParameterSyncDataRule[] rules;

			public View view;

			public ApplyRulesContext()
			{
			}

			internal void RunWithProgress(ProgressTrackerDialog progressDialog)
			{
				ProgressContext progress = new ProgressContext();
				progress.parent = this;
				progress.progressDialog = progressDialog;
				try
				{
					// One delegate is applied to the Slot110 updaters before the transaction and
					// the other in finally, so the second runs even if the transaction throws.
					// EndSession sits after the finally and therefore runs only when no exception
					// escapes.
					List<ExecutionFailureUpdater> updaters = Slot110.Call();
					Action<ExecutionFailureUpdater> enableUpdater = DelegateCache.CachedEnableUpdater;
					if (enableUpdater == null)
					{
						enableUpdater = new Action<ExecutionFailureUpdater>(DelegateCache.Instance.EnableUpdater);
						DelegateCache.CachedEnableUpdater = enableUpdater;
					}
					SingletonHolder0467.Invoke(updaters, enableUpdater);
					RevitExtensions2.Transact(ColorizerSettingsKey.ActiveDocument, progressTitle, new Action(progress.ProcessElements));
				}
				finally
				{
					SingletonHolder0467.Invoke(Slot110.Call(), DelegateCache.CachedDisableUpdater ?? (DelegateCache.CachedDisableUpdater = new Action<ExecutionFailureUpdater>(DelegateCache.Instance.DisableUpdater)));
				}
				EndSession();
			}
		}

		private sealed class ProgressContext
		{
			public ProgressTrackerDialog progressDialog;

			public ApplyRulesContext parent;

			public Action<Element> elementAction;

			public ProgressContext()
			{
			}

			internal void ProcessElements()
			{
				// The element action is created on the first call and reused for every element.
				SequenceIterators.ForEach<Element>(parent.matchedElements, elementAction ?? (elementAction = new Action<Element>(ApplyToElement)));
			}

			internal void ApplyToElement(Element element)
			{
				CategoryMatchContext categoryMatch = new CategoryMatchContext();
				categoryMatch.category = RevitExtensions2.GetBuiltInCategory(element);
				// Only rules whose categories include this element's category are passed on, with
				// a fixed resource isAddition flag and the caller's view. The dialog advances for
				// every element, even one that no rule matches.
				ApplyRules(element, Enumerable.Where<ParameterSyncDataRule>(parent.rules, new Func<ParameterSyncDataRule, bool>(categoryMatch.MatchesCategory)), ResourceData.ReadInt32(108288) != 0, parent.view);
				progressDialog.Increment();
			}
		}

		private sealed class CategoryMatchContext
		{
			public BuiltInCategory category;

			public CategoryMatchContext()
			{
			}

			internal bool MatchesCategory(ParameterSyncDataRule rule)
			{
				return Holder485.Invoke(Kelvin.Invoke(rule), category);
			}
		}

		private sealed class UpdaterContext
		{
			public ParameterSyncDataRule[] ruleSet;

			public Document document;

			public UpdaterContext()
			{
			}

			internal void ProcessExecuteGroup(ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>> executeGroup)
			{
				ExecuteGroupContext groupContext = new ExecuteGroupContext();
				groupContext.executeGroup = executeGroup;
				// Rules are narrowed to those whose ExecuteOn value fits this group. The choice of
				// element ids, though, looks at the whole rule set.
				groupContext.filteredRules = Enumerable.ToArray<ParameterSyncDataRule>(Enumerable.Where<ParameterSyncDataRule>(ruleSet, new Func<ParameterSyncDataRule, bool>(groupContext.IsExecutableOn)));
				ParameterSyncDataRule[] allRules = ruleSet;
				Func<ParameterSyncDataRule, bool> isEnabled = DelegateCache.CachedIsEnabled;
				if (isEnabled == null)
				{
					isEnabled = new Func<ParameterSyncDataRule, bool>(DelegateCache.Instance.IsEnabled);
					DelegateCache.CachedIsEnabled = isEnabled;
				}
				// If any rule passes IsEnabled, the group's second collection is walked. Otherwise
				// only the group's own added or modified id set is walked.
				ICollection<ElementId> elementIds = Enumerable.Any<ParameterSyncDataRule>(allRules, isEnabled) ? groupContext.executeGroup.Item3 : groupContext.executeGroup.Item2;
				SequenceIterators.ForEach<Element>(RevitExtensions2.ToElements(elementIds, document), new Action<Element>(groupContext.ApplyFilteredRules));
			}
		}

		private sealed class ExecuteGroupContext
		{
			public ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>> executeGroup;

			public ParameterSyncDataRule[] filteredRules;

			public ExecuteGroupContext()
			{
			}

			internal bool IsExecutableOn(ParameterSyncDataRule rule)
			{
				return InstanceHolder10616.Call((object)SelfInstanceHolder592.Invoke(rule), (Enum)executeGroup.Item1);
			}

			internal void ApplyFilteredRules(Element element)
			{
				ElementCategoryContext elementContext = new ElementCategoryContext();
				elementContext.parent = this;
				elementContext.element = element;
				elementContext.elementCategory = RevitExtensions2.GetBuiltInCategory(elementContext.element);
				IEnumerable<ParameterSyncDataRule> matchingRules = Enumerable.Where<ParameterSyncDataRule>(Enumerable.Where<ParameterSyncDataRule>(filteredRules, new Func<ParameterSyncDataRule, bool>(elementContext.MatchesElementCategory)), new Func<ParameterSyncDataRule, bool>(elementContext.MatchesCategoryOf));
				// isAddition is true only for the group whose ExecuteOn value equals a resource
				// constant. Updater runs always target ViewHolder.CurrentView.
				ApplyRules(elementContext.element, matchingRules, (int)executeGroup.Item1 == ResourceData.ReadInt32(108292), ViewHolder.CurrentView);
			}
		}

		private sealed class ElementCategoryContext
		{
			public Element element;

			public BuiltInCategory elementCategory;

			public ExecuteGroupContext parent;

			public ElementCategoryContext()
			{
			}

			internal bool MatchesElementCategory(ParameterSyncDataRule rule)
			{
				// For a rule that fails the SingletonHolder08410 check, the element must be in the
				// group's own id set. Other rules get a fixed resource result.
				if (!SingletonHolder08410.Invoke(rule))
				{
					return ElementIdCollections.Invoke(parent.executeGroup.Item2, SingletonHolder1314.Invoke(element));
				}
				return ResourceData.ReadInt32(108296) != 0;
			}

			internal bool MatchesCategoryOf(ParameterSyncDataRule rule)
			{
				return Holder485.Invoke(Kelvin.Invoke(rule), elementCategory);
			}
		}

		private sealed class ViewFilterContext
		{
			public View targetView;

			public Func<View, bool> viewPredicate;

			public ViewFilterContext()
			{
			}

			internal bool IsTargetView(View view)
			{
				if (targetView != null)
				{
					// Views are compared by element id rather than by reference.
					return SingletonHolder04311.Call(SingletonHolder1314.Invoke(view), SingletonHolder1314.Invoke(targetView));
				}
				return ResourceData.ReadInt32(108300) != 0;
			}
		}

		private sealed class ViewApplyContext
		{
			public IEnumerable<Element> elements;

			public ViewApplyContext()
			{
			}

			internal void ApplyElementsToView(View view)
			{
				RevitExtensions2.ClearColorOverride(view, elements, null, ResourceData.ReadInt32(108304) != 0, ResourceData.ReadInt32(108308) != 0);
			}
		}

		private sealed class ViewOverrideContext
		{
			public OverrideGraphicSettings overrides;

			public ViewApplyContext parent;

			public ViewOverrideContext()
			{
			}

			internal void ApplyOverridesToView(View view)
			{
				RevitExtensions2.ApplyOverridesToElements(view, parent.elements, overrides, null, ResourceData.ReadInt32(108312) != 0, ResourceData.ReadInt32(108316) != 0);
			}
		}

		private sealed class UpdaterRegistrationContext
		{
			public Document document;

			public UpdaterRegistrationContext()
			{
			}

			internal void RegisterWithDocument(ExecutionFailureUpdater updater)
			{
				// Called for each updater by RegisterUpdaters with the captured document.
				SelectionFilterRegistry.EnsureRulesLoaded(updater, document, ResourceData.ReadInt32(108320) != 0);
			}
		}

		/// <summary>
		/// Stores the two handlers so each is built once and the same instance is subscribed on
		/// every call.
		/// </summary>
		private static class EventHandlers
		{
			public static EventHandler<UpdaterData> DocumentChangedHandler;

			public static Action MacroQueueAction;
		}
	}
}

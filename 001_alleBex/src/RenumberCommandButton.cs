/*
 * Renumbers Revit elements for a command button. It reads renumber options and rules stored in the
 * document, lets the user pick elements in one of several ways, splits them into collections and
 * writes a numbered value into each matching rule's target parameters, all inside a progress
 * dialog. RunRenumber has to run before RenumberCollections, because it fills RenumberOptions,
 * RenumberConfig and Rules, which the later methods read. Inside one collection, GetNextValue can
 * give an equivalent part the number already handed out, using AssignedPartNumbers, which is
 * rebuilt for each collection. Two static Setting hooks can supply an annotator and a tag action;
 * tagging happens only when a tag action is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Talnelia.Autodesk.Revit.PublicDefinitions;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class RenumberCommandButton : ExternalCommandBase
    {
        /// <summary>
        /// Builds the shared static data once per process: three settings whose keys and flags come
        /// from resource data, the set of modes allowed for spooling, and the table of display
        /// names for the collection modes.
        /// </summary>
        static RenumberCommandButton()
        {
            CreateAnnotator = new Setting<Func<Document, object>>(StringResource.ReadString(83566), ResourceData.ReadInt32(15596) != 0, ResourceData.ReadInt32(15600) != 0, null, null);
            AnnotatorCreateTag = new Setting<Action<object, Element, View>>(StringResource.ReadString(83639), ResourceData.ReadInt32(15604) != 0, ResourceData.ReadInt32(15608) != 0, null, null);
            AllowByService = new Setting<bool>(StringResource.ReadString(83712), ResourceData.ReadInt32(15612) != 0, ResourceData.ReadInt32(15616) != 0, null, null);
            // The array size, the two slots that are filled and their mode values all come from
            // ResourceData; ToSet then merges any duplicate modes into one entry.
            RenumberCollectionMode[] spoolingModes = RenumberModeArrayFactory.CreateArray(ResourceData.ReadInt32(15620));
            spoolingModes[ResourceData.ReadInt32(15624)] = (RenumberCollectionMode)ResourceData.ReadInt32(15628);
            spoolingModes[ResourceData.ReadInt32(15632)] = (RenumberCollectionMode)ResourceData.ReadInt32(15636);
            RenumberModesAvailableForSpooling = EnumerableExtensions.ToSet<RenumberCollectionMode>(spoolingModes);
            // The dictionary from Holder325 gets five entries through BasaltDelta, one per mode
            // value read from ResourceData, before it is published as CollectionModeNames.
            Dictionary<RenumberCollectionMode, string> modeNames = Holder325.Invoke();
            BasaltDelta.Call(modeNames, (RenumberCollectionMode)ResourceData.ReadInt32(15640), Lahar.Invoke(Tinder.Invoke(), HolderTangoThree.Invoke()));
            BasaltDelta.Call(modeNames, (RenumberCollectionMode)ResourceData.ReadInt32(15644), CinderSlot.Invoke());
            BasaltDelta.Call(modeNames, (RenumberCollectionMode)ResourceData.ReadInt32(15648), EventRelay.Invoke());
            BasaltDelta.Call(modeNames, (RenumberCollectionMode)ResourceData.ReadInt32(15652), HolderB.Invoke());
            BasaltDelta.Call(modeNames, (RenumberCollectionMode)ResourceData.ReadInt32(15656), BriskAnchor.Invoke());
            CollectionModeNames = modeNames;
        }

        protected override string ButtonText => ChiSlot.Invoke();

        protected override string DisplayName => InstanceHolder0224.Invoke();

        internal static string HelpLinkUrl { get; set; }

        public override string HelpUrl => HelpUrlAccessor.Invoke();

        /// <summary>
        /// The icon is a stream over an embedded resource, located by the name from
        /// IconResourceNames and a second resource string.
        /// </summary>
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(83144));

        /// <summary>
        /// True only when the CreateAnnotator setting, read through its accessor, holds a factory;
        /// RenumberCollections uses the same null test to decide between calling the factory and
        /// using the cached fallback object.
        /// </summary>
        internal static bool HasAnnotator => CreateAnnotatorAccessor.Invoke().Value != null;

        /// <summary>
        /// Optional hook that turns a Document into an annotator object; RenumberCollections calls
        /// it once per collection.
        /// </summary>
        internal static Setting<Func<Document, object>> CreateAnnotator { get; }

        /// <summary>
        /// Optional hook that receives the annotator, the renumbered element and the view, for
        /// rules that ask for a tag.
        /// </summary>
        internal static Setting<Action<object, Element, View>> AnnotatorCreateTag { get; }

        internal static Setting<bool> AllowByService { get; }

        internal RenumberOptionsConfigurationData RenumberOptions { get; set; }

        internal RenumberConfigurationData RenumberConfig { get; set; }

        internal RenumberConfigurationRulesData[] Rules { get; set; }

        internal bool IsAutoNumbering { get; set; }

        /// <summary>
        /// The answer given when asked to go on with parts that no rule covers; null until asked.
        /// </summary>
        internal bool? PartsWithoutRulesConfirmed { get; set; }

        /// <summary>
        /// Values handed out in the current collection. RenumberCollections replaces the list at
        /// the start of each collection, and GetNextValue searches it and adds to it.
        /// </summary>
        private List<PartAssignment> AssignedPartNumbers { get; set; }

        internal static HashSet<RenumberCollectionMode> RenumberModesAvailableForSpooling { get; }

        /// <summary>
        /// Gets the command ready for RenumberCollections. It loads the options configuration from
        /// the document, passes the auto-numbering flag to SingletonHolder662 and loads the rules.
        /// It then tries to lock the view orientation only when tagging could happen. Both return
        /// values are read from ResourceData.
        /// </summary>
        internal bool RunRenumber(Document document, View view, bool isAutoNumbering)
        {
            RenumberOptionsSetter.Invoke(this, RevitConfigurationExtensions.LoadConfiguration<RenumberOptionsConfigurationData>(document));
            SingletonHolder662.Invoke(this, isAutoNumbering);
            this.LoadRules(document);
            // The && chain runs left to right, so TryLockViewOrientation is called only when
            // StaticHolder743 is false for this command and at least one loaded rule has the
            // FerruleSlot flag. RenumberCollections places tags under that same pair of
            // conditions.
            if (!StaticHolder743.Invoke(this) && Holder0217.Invoke(this).Any(rule => FerruleSlot.Call(rule)) && !RevitExtensions2.TryLockViewOrientation(view, out string message))
            {
                // The notice puts the lock failure message, a resource string and a fixed suffix
                // together, and the method stops before any renumbering.
                Dialogs.ShowNotice(SingletonHolder055.Invoke(message, StringResource.ReadString(1349), ViewLockMessageSuffix.Invoke()), StringHolder.Text);
                return ResourceData.ReadInt32(15408) != 0;
            }
            return ResourceData.ReadInt32(15412) != 0;
        }

        /// <summary>
        /// Loads the rule configuration from the document, gets its rules through
        /// InstanceHolder1236, and calls EnsureInitialized on each. It then sorts them by priority,
        /// keeps the ones IsRuleEnabled accepts, calls UpdateExecuteScope on each and stores the
        /// array through Wharf2. Because the rules end up in priority order, the first rule that
        /// matches an element is the one with the highest priority.
        /// </summary>
        private void LoadRules(Document document)
        {
            Holder1026.Invoke(this, RevitConfigurationExtensions.LoadConfiguration<RenumberConfigurationData>(document));
            IEnumerable<RenumberConfigurationRulesData> configuredRules = InstanceHolder1236.Call(InstanceHolder1064.Invoke(this));
            IEnumerable<RenumberConfigurationRulesData> initializedRules = SequenceIterators.Apply<RenumberConfigurationRulesData>(configuredRules, rule => rule.EnsureInitialized());
            IEnumerable<RenumberConfigurationRulesData> enabledRules = SelectionFilterRegistry.OrderRulesByPriority<RenumberConfigurationRulesData>(initializedRules, null).Where(this.IsRuleEnabled);
            // ToArray takes the sequence once, so the stored rules do not depend on the
            // enumerables built above.
            Wharf2.Invoke(this, SequenceIterators.Apply<RenumberConfigurationRulesData>(enabledRules, rule => rule.UpdateExecuteScope()).ToArray());
        }

        /// <summary>
        /// Asks the user for a Phase6 scope through a DevExpress input box with a two-entry combo
        /// box. The first entry is selected by default. The label the user picks is mapped back to
        /// its Phase6 key.
        /// </summary>
        private Phase6 PromptParameterScope()
        {
            Dictionary<Phase6, string> scopes = StaticHolder1113.Invoke();
            Holder0414.Call(scopes, (Phase6)ResourceData.ReadInt32(15416), InstanceHolder12415.Invoke());
            Holder0414.Call(scopes, (Phase6)ResourceData.ReadInt32(15420), Yonder.Invoke());
            string caption = SingletonHolder05311.Invoke();
            string prompt = ClockSource.Invoke();
            // First() cannot fail here, because two entries were just added to the dictionary.
            KeyValuePair<Phase6, string> selected = scopes.First();
            XtraInputBoxArgs args = SentinelHolder35.Invoke(null, caption, prompt, KeenJuniper.Invoke(ref selected));
            ComboBoxEdit editor = ComboBoxEditFactory.Invoke();
            ComboBoxItemCollection items = Holder0862.Call(SingletonHolder1016.Call(editor));
            // The combo items are the dictionary's labels, so any value the box returns should map
            // back to a key in the lookup below.
            object[] values = ((IEnumerable<string>)ModelPurger.Call(scopes)).ToArray();
            HolderCR.Call(items, values);
            // The editor's text style is set to a value from ResourceData.
            Mere.Call(SingletonHolder1016.Call(editor), (TextEditStyles)ResourceData.ReadInt32(15424));
            OasisPool.Call(args, ColorizerSettingsKey.DefaultButtons);
            Holder0566.Call(args, editor);
            // When the form is shown, the handler passed to IndigoDelta initializes the XtraForm
            // from the event args with this command as its owner.
            IndigoDelta.Call(args, (sender, e) => ControlExtensions.InitializeForm((XtraForm)StaticHolder1104.Call(e), this, ResourceData.ReadInt32(100920) != 0));
            object result = SharedHolder302.Invoke(args);
            if (result != null)
            {
                // First throws if no label matches the returned text; the labels compared are the
                // same ones given to the combo box.
                selected = scopes.First(pair => SingletonHolder0136.Invoke(KeenJuniper.Invoke(ref pair), StringCaster.Cast(result)));
                return SingletonHolder0404.Invoke(ref selected);
            }
            // A null result, for example when the box is closed without a choice, returns a fixed
            // Phase6 from ResourceData. RenumberCollections checks the scope it gets against a
            // ResourceData value and cancels when they match.
            return (Phase6)ResourceData.ReadInt32(15428);
        }

        /// <summary>
        /// Numbers every element of every collection in one progress-dialog run. It returns true
        /// only when the dialog's final state equals a value from ResourceData. scopeOverride is
        /// updated when the user is asked for a scope, and that answer then holds for all later
        /// elements and collections in the same call.
        /// </summary>
        internal bool RenumberCollections(Document document, View view, IList<IList<Element>> collections, Phase6? scopeOverride, bool isPreviewOnly = false, RenumberCollectionMode collectionMode = RenumberCollectionMode.UserConfigured, bool matchExactMode = false)
        {
            // A non-zero collectionMode replaces the mode stored in RenumberOptions; zero keeps
            // the stored one.
            if (collectionMode != 0)
            {
                SingletonHolder00611.Call(this.RenumberOptions, collectionMode);
            }
            StaticHolder91.Invoke().LogDebug(MessageFormatter.Invoke(StringResource.ReadString(49004), StringResource.ReadString(83181), IronMantleHolder.Call(this.RenumberOptions)));
            // A caller that asks for preview keeps it. Otherwise preview is worked out from the
            // current mode: it must be one of two listed modes, or, with matchExactMode, equal to
            // a single value.
            if (!isPreviewOnly)
            {
                bool preview;
                if (!matchExactMode)
                {
                    RenumberCollectionMode currentMode = IronMantleHolder.Call(this.RenumberOptions);
                    RenumberCollectionMode[] previewModes = RenumberModeArrayFactory.CreateArray(ResourceData.ReadInt32(15432));
                    previewModes[ResourceData.ReadInt32(15436)] = (RenumberCollectionMode)ResourceData.ReadInt32(15440);
                    previewModes[ResourceData.ReadInt32(15444)] = (RenumberCollectionMode)ResourceData.ReadInt32(15448);
                    preview = EnumerableExtensions.IsOneOf<RenumberCollectionMode>(currentMode, previewModes);
                }
                else
                {
                    preview = (int)IronMantleHolder.Call(this.RenumberOptions) == ResourceData.ReadInt32(15452);
                }
                isPreviewOnly = preview;
            }
            StaticHolder91.Invoke().LogDebug(MessageFormatter.Invoke(StringResource.ReadString(49004), StringResource.ReadString(83210), isPreviewOnly));
            // The total element count over all collections becomes the progress maximum, and the
            // per-element message shows processedCount against it.
            int totalCount = collections.Sum(collection => SingletonHolder532.Call(collection));
            int processedCount = ResourceData.ReadInt32(15456);
            ProgressTrackerDialog dialog = InstanceHolder743.Invoke();
            try
            {
                // Whether cancelling throws is set by comparing StaticHolder743's result with a
                // ResourceData value. The returned state is used after the run.
                ProgressDialogState state = dialog.SetTitle(PixelBuffer.Invoke()).SetInfo(RenumberingInfoText.Invoke()).SetProgressValue(totalCount).SetThrowOnCancelation((StaticHolder743.Invoke(this) ? 1 : 0) == ResourceData.ReadInt32(15460)).Run(progress =>
                {
                    // All collections run inside one SafeRun call under the command's name. A
                    // return inside this lambda therefore ends the whole run, not only the current
                    // collection.
                    RevitExtensions2.SafeRun(document, this.CommandName, () =>
                    {
                        foreach (IList<Element> collection in collections)
                        {
                            // Elements that no rule covers are checked for each collection.
                            // Declining cancels the progress and skips every remaining collection.
                            if (!this.ConfirmPartsWithoutRules(collection))
                            {
                                progress.Cancel();
                                return;
                            }
                            Func<Document, object> createAnnotator = CreateAnnotatorAccessor.Invoke().Value;
                            // With no factory set, the shared ObjectValueSlot.CachedObjectValue
                            // stands in for the annotator.
                            object annotator = createAnnotator == null ? ObjectValueSlot.CachedObjectValue : AnnotatorFactoryInvoker.Call(createAnnotator, document);
                            // A new list for each collection means GetNextValue never reuses a
                            // number across collections.
                            this.AssignedPartNumbers = new List<PartAssignment>();
                            foreach (Element element in collection)
                            {
                                processedCount += ResourceData.ReadInt32(100924);
                                progress.ReportProgress(processedCount, MessageFormatter.Invoke(Holder0124.Invoke(), processedCount, totalCount));
                                // Rules are in priority order, so this picks the highest-priority
                                // match. A null result means the element is logged and left
                                // unchanged.
                                RenumberConfigurationRulesData rule = Holder0217.Invoke(this).FirstOrDefault(candidate => candidate.MatchesElement(element));
                                string ruleName = (rule != null ? SingletonHolder0343.Invoke(rule) : null) ?? StringResource.ReadString(377038);
                                StaticHolder91.Invoke().LogDebug(MessageFormatter.Invoke(StringResource.ReadString(376965), SingletonHolder1314.Call(element), ruleName));
                                if (rule != null)
                                {
                                    // Sub-components are skipped only for rules whose
                                    // SingletonHolder076 flag is false.
                                    if (!SingletonHolder076.Call(rule))
                                    {
                                        if (RevitExtensions2.IsSubComponent(element))
                                        {
                                            StaticHolder91.Invoke().LogDebug(Canyon3.Invoke(SingletonHolder046.Call(element), StringResource.ReadString(377069)));
                                            continue;
                                        }
                                    }
                                    // Reads the current value of each of the rule's target
                                    // parameters, the same names written further down. A null
                                    // value becomes StringHolder.Text, and the text's emptiness is
                                    // compared with a ResourceData flag. Any stops at the first
                                    // parameter that matches.
                                    bool hasFilledTarget = StaticHolder054.Call(rule).Any(parameterName =>
                                    {
                                        object parameterValue = RevitExtensions2.GetParameterValue(element, parameterName, (ParameterScope)(byte)ResourceData.ReadInt32(100956), ResourceData.ReadInt32(100960) != 0);
                                        string text = parameterValue == null ? StringHolder.Text : LookUpValueReader.Call(parameterValue);
                                        return (StringExtensions.IsNullOrEmpty(text) ? 1 : 0) == ResourceData.ReadInt32(100964);
                                    });
                                    // The non-short-circuit & evaluates both sides. Because the
                                    // prompt's answer is assigned to the captured scopeOverride,
                                    // later elements use that stored value in this test.
                                    if (((NullableScopeHasValue.Invoke(ref scopeOverride) ? 1 : 0) == ResourceData.ReadInt32(100928)) & hasFilledTarget)
                                    {
                                        scopeOverride = new Phase6?(this.PromptParameterScope());
                                        // A prompt result equal to the ResourceData value cancels
                                        // the run before anything is written to this element.
                                        if ((int)Holder125.Invoke(ref scopeOverride) == ResourceData.ReadInt32(100932))
                                        {
                                            progress.Cancel();
                                            return;
                                        }
                                        StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(377150), scopeOverride));
                                    }
                                    if (hasFilledTarget)
                                    {
                                        Phase6? currentScope = scopeOverride;
                                        Phase6 overwriteScope = (Phase6)ResourceData.ReadInt32(100936);
                                        // With filled targets, the element is written only when
                                        // the scope has a value and it equals overwriteScope;
                                        // otherwise it is skipped.
                                        if (!((Holder125.Invoke(ref currentScope) == overwriteScope) & NullableScopeHasValue.Invoke(ref currentScope)))
                                        {
                                            StaticHolder91.Invoke().LogDebug(StringResource.ReadString(377187));
                                            continue;
                                        }
                                        // Even with the overwrite scope, a rule whose Holder0311
                                        // flag is set leaves filled targets alone.
                                        if (Holder0311.Call(rule))
                                        {
                                            StaticHolder91.Invoke().LogDebug(StringResource.ReadString(377294));
                                            continue;
                                        }
                                    }
                                    // GetNextValue may return null when the PowerShell value is
                                    // missing. That result still passes through the prefix and
                                    // suffix step below.
                                    string assignedValue = this.GetNextValue(element, rule);
                                    // The prefix is the text of the element parameter named by the
                                    // rule's KeyboardFocusRing value, followed by
                                    // InstanceHolder534's value from the configuration. The suffix
                                    // reverses the order: InstanceHolder534's value, then the
                                    // parameter text. Either part is "" when the rule names no
                                    // parameter.
                                    string prefix = StringExtensions.IsNullOrEmpty(KeyboardFocusRing.Call(rule)) ? "" : Canyon3.Invoke(RevitExtensions2.GetParameterText(element, KeyboardFocusRing.Call(rule), (Func<Parameter, bool>)null, (ParameterScope)(byte)ResourceData.ReadInt32(100940), ResourceData.ReadInt32(100944) != 0), InstanceHolder534.Call(InstanceHolder1064.Invoke(this)));
                                    string suffix = StringExtensions.IsNullOrEmpty(InstanceHolder11717.Call(rule)) ? "" : Canyon3.Invoke(InstanceHolder534.Call(InstanceHolder1064.Invoke(this)), RevitExtensions2.GetParameterText(element, InstanceHolder11717.Call(rule), (Func<Parameter, bool>)null, (ParameterScope)(byte)ResourceData.ReadInt32(100948), ResourceData.ReadInt32(100952) != 0));
                                    assignedValue = SingletonHolder055.Invoke(prefix, assignedValue, suffix);
                                    StaticHolder91.Invoke().LogDebug(Canyon3.Invoke(StringResource.ReadString(377395), assignedValue));
                                    // The same composed value goes to every target parameter of
                                    // the rule.
                                    SequenceIterators.ForEach<string>(StaticHolder054.Call(rule), parameterName => RevitExtensions2.SetParameterValue(element, parameterName, assignedValue, ResourceData.ReadInt32(100968) != 0, (ParameterScope)(byte)ResourceData.ReadInt32(100972)));
                                    // This is the same condition under which RunRenumber locked
                                    // the view orientation, so tags are only placed when that lock
                                    // was attempted.
                                    if (!StaticHolder743.Invoke(this) && FerruleSlot.Call(rule))
                                    {
                                        Action<object, Element, View> createTag = AnnotatorCreateTagAccessor.Invoke().Value;
                                        if (createTag != null)
                                        {
                                            AnnotatorTagInvoker.Call(createTag, annotator, element, view);
                                        }
                                    }
                                }
                            }
                            if (isPreviewOnly)
                            {
                                // In preview, the rules are reloaded from the document after each
                                // collection. The next collection then starts from the stored
                                // rules instead of the instances used here.
                                this.LoadRules(document);
                            }
                        }
                    });
                });
                // The configuration is written back to the document only for real runs, after the
                // dialog ends, whatever its final state.
                if (!isPreviewOnly)
                {
                    RevitConfigurationExtensions.StoreInDocument(document, InstanceHolder1064.Invoke(this));
                }
                // The state is checked against ResourceData values: one is only logged, and
                // another shows the exception the dialog recorded, if there is one.
                if ((int)state == ResourceData.ReadInt32(15464))
                {
                    StaticHolder91.Invoke().LogDebug(StringResource.ReadString(83251));
                }
                else if ((int)state == ResourceData.ReadInt32(15468))
                {
                    Exception exception = SingletonHolder0885.Call(dialog);
                    if (exception != null)
                    {
                        Dialogs.ShowError(InstanceHolder063.Call(exception), this.CommandName);
                    }
                }
                return (int)state == ResourceData.ReadInt32(15472);
            }
            finally
            {
                // The finally block hands the dialog to InstanceHolder0177 even when the run
                // throws.
                if (dialog != null)
                {
                    InstanceHolder0177.Call(dialog);
                }
            }
        }

        /// <summary>
        /// Gives the value for one element. Rules without the StaticHolder056 flag just take
        /// ApplyNumbering's next value. Flagged rules first evaluate a PowerShell value for the
        /// element. A part that matches an earlier assignment in this collection gets the same
        /// number back. Example: two fabrication parts that pass the part comparison and both
        /// evaluate to "A" under rule R; the first gets ApplyNumbering's value, say "5", and is
        /// recorded, and the second finds that record and also gets "5" without advancing the
        /// numbering.
        /// </summary>
        private string GetNextValue(Element element, RenumberConfigurationRulesData rule)
        {
            if (!StaticHolder056.Call(rule))
            {
                return rule.ApplyNumbering();
            }
            object rawValue = PowerShellIntegration.EvaluateValue(rule, element, (StorageType)ResourceData.ReadInt32(15476), out bool isMissing, ResourceData.ReadInt32(15480) != 0, null, null, ResourceData.ReadInt32(15484) != 0);
            string currentValue = rawValue == null ? StringHolder.Text : LookUpValueReader.Call(rawValue);
            // A missing value returns null before ApplyNumbering runs, so the numbering does not
            // move on for this element.
            if (isMissing)
            {
                StaticHolder91.Invoke().LogDebug(StringResource.ReadString(83280));
                return null;
            }
            // PartAssignment.Matches compares the rule by reference, then the parts, then the
            // PowerShell results. The first match wins.
            PartAssignment previous = this.AssignedPartNumbers.FirstOrDefault(assignment => assignment.Matches(rule, element, currentValue));
            if (previous != null)
            {
                string previousValue = previous.AssignedValue;
                StaticHolder91.Invoke().LogDebug(Canyon3.Invoke(StringResource.ReadString(83349), previousValue));
                return previousValue;
            }
            string nextValue = rule.ApplyNumbering();
            StaticHolder91.Invoke().LogDebug(Canyon3.Invoke(StringResource.ReadString(83456), nextValue));
            this.AssignedPartNumbers.Add(new PartAssignment(rule, element, nextValue, currentValue));
            return nextValue;
        }

        /// <summary>
        /// Splits the selected elements into collections according to the mode, counted from a base
        /// offset read from ResourceData. Offset 0 gives one collection with every element. Offset
        /// 1 gives one collection per AssemblyInstance, holding the members that pass the type
        /// comparison; elements that are not assemblies are dropped. Offset 2 groups by service
        /// name. Any other mode throws the exception from SelfHolder0822.
        /// </summary>
        internal static Element[][] SplitElementsByMode(Element[] elements, RenumberCollectionMode mode)
        {
            switch ((int)mode - ResourceData.ReadInt32(15488))
            {
                case 0:
                    Element[][] single = ElementJaggedArrayFactory.CreateArray(ResourceData.ReadInt32(15492));
                    single[ResourceData.ReadInt32(15496)] = elements;
                    return single;
                case 1:
                    return elements.OfType<AssemblyInstance>().Select(assembly => RevitExtensions2.GetAssemblyMembers(assembly).Where(member => TypeComparer.Invoke(InstanceHolder9.Call(member), TypeResolver.Invoke(ElementTypeHandle.GetTypeHandle()))).ToArray()).ToArray();
                case 2:
                    // A blank service name is replaced by a resource string, so all unnamed
                    // elements share one group. Example: names "Supply", "" and "Supply" give two
                    // groups, Supply with two elements and the default-name group with one.
                    return elements.GroupBy(element => StringExtensions.DefaultIfEmpty(RevitExtensions2.GetServiceName(element), StringResource.ReadString(376928))).Select(group => group.ToArray()).ToArray();
                default:
                    throw SelfHolder0822.Invoke();
            }
        }

        /// <summary>
        /// Asks the user for elements and returns them as ordered collections. It returns an empty
        /// list when a pick is cancelled or nothing usable is selected. It returns null when the
        /// ordering step is cancelled.
        /// </summary>
        private IList<IList<Element>> CollectElementGroups(UIDocument uiDocument)
        {
            List<IList<Element>> groups = InstanceHolder03510.Invoke();
            ElementSelectionFilter filter = new ElementSelectionFilter();
            // Path mode takes two picks. The first pick is the start element, and a PathFinder is
            // built from it. The second pick is limited to ids on that finder's path set plus the
            // start's id. The path between the two picks then becomes the single collection.
            if ((int)IronMantleHolder.Call(this.RenumberOptions) == ResourceData.ReadInt32(15500))
            {
                filter.AddFilter(IsSelectableElement);
                if (!ElementPicker.TryPickElements(filter, uiDocument, ResourceData.ReadInt32(15504) != 0, StaticHolder344.Invoke(), out IEnumerable<Element> picked, null, ResourceData.ReadInt32(15508) != 0, ResourceData.ReadInt32(15512) != 0))
                {
                    return groups;
                }
                Element start = picked.First();
                PathFinder path = PathFinder.Create(start, ResourceData.ReadInt32(15516) != 0, ElementPredicateHolder2.Predicate);
                HashSet<ElementId> allowedIds = EnumerableExtensions.ToSet<ElementId>(path.ElementIds);
                SingletonHolder1098.Call(allowedIds, SingletonHolder1314.Call(start));
                filter.AddFilter(element => HostSetContains.Call(allowedIds, SingletonHolder1314.Call(element)));
                if (!ElementPicker.TryPickElements(filter, uiDocument, ResourceData.ReadInt32(15520) != 0, SingletonHolder0265.Invoke(), out picked, null, ResourceData.ReadInt32(15524) != 0, ResourceData.ReadInt32(15528) != 0))
                {
                    return groups;
                }
                Element end = picked.First();
                Element[] pathElements = path.FindPath(start, end);
                InstanceHolder0507.Call(groups, pathElements.ToList());
                return groups;
            }
            // In assembly mode, the prompt's category name becomes the built-in category's name.
            // The filter is replaced by one built only on IsAssemblyCategory.
            string categoryName = CellPaintContext.Invoke();
            if ((int)IronMantleHolder.Call(this.RenumberOptions) == ResourceData.ReadInt32(15532))
            {
                categoryName = RevitExtensions2.Name((BuiltInCategory)ResourceData.ReadInt32(15536));
                Predicate<Element>[] predicates = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(15540));
                predicates[ResourceData.ReadInt32(15544)] = IsAssemblyCategory;
                filter = new ElementSelectionFilter(predicates);
            }
            IEnumerable<Element> pickedElements = ElementPicker.PickElements(filter, uiDocument, ResourceData.ReadInt32(15548) != 0, Lahar.Invoke(SlotHolder091.Invoke(), categoryName), ResourceData.ReadInt32(15552) != 0);
            // Groups are expanded into their members; other elements pass through as a single
            // item. Center lines are filtered by comparing IsCenterLine with a ResourceData flag.
            IEnumerable<Element> expandedElements = pickedElements
                .SelectMany(element => GroupCaster2.TryCast(element) == null ? EnumerableExtensions.ToSingleItemEnumerable<Element>(element) : RevitExtensions2.GetGroupMembers(element, ResourceData.ReadInt32(100880) != 0, ResourceData.ReadInt32(100884) != 0))
                .Where(element => (RevitExtensions2.IsCenterLine(element) ? 1 : 0) == ResourceData.ReadInt32(100888));
            // Removing duplicates by ElementId keeps an element picked both directly and through a
            // group from being numbered twice.
            Element[] elements = SequenceIterators.DistinctBy<Element, ElementId>(expandedElements, element => SingletonHolder1314.Call(element)).ToArray();
            if (EnumerableExtensions.None<Element>(elements))
            {
                return groups;
            }
            Element[][] elementsByMode = SplitElementsByMode(elements, IronMantleHolder.Call(this.RenumberOptions));
            for (int index = ResourceData.ReadInt32(15556); index < elementsByMode.Length; index += ResourceData.ReadInt32(15560))
            {
                Element[] ordered = OrderElements(elementsByMode[index]);
                // A cancelled ordering returns null at once, dropping any collections already
                // added.
                if (ordered == null)
                {
                    return null;
                }
                InstanceHolder0507.Call(groups, ordered);
            }
            return groups;

            // Orders one collection according to the order mode in RenumberOptions. One mode value
            // runs ElementPicker2 and joins the picked groups in pick order. A second value uses
            // PickOrderedElements. Any other value keeps the source order.
            Element[] OrderElements(Element[] source)
            {
                RenumberOrderMode orderMode = InstanceHolder1139.Call(this.RenumberOptions);
                if ((int)orderMode != ResourceData.ReadInt32(100976))
                {
                    if ((int)orderMode == ResourceData.ReadInt32(100980))
                    {
                        return PickOrderedElements(uiDocument, source);
                    }
                    return source;
                }
                ElementPicker2 picker = new ElementPicker2(uiDocument, SelectionFilterHolder.Filter);
                // After each processed pick, the picked elements are hidden through HideElements,
                // using ColorizerElementLookup on the UI document.
                picker.ElementProcessed += (sender, e) => RevitExtensions2.HideElements(ColorizerElementLookup.Call(uiDocument), ElementEventArgsElements.Call(e), ResourceData.ReadInt32(100984) != 0);
                picker.TryPick(source, out Element[][] pickedGroups);
                if (pickedGroups == null)
                {
                    return null;
                }
                return pickedGroups.SelectMany(group => group).ToArray();
            }
        }

        /// <summary>
        /// Lets the user build an order from paths. The first pick sets the anchor and the
        /// PathFinder. Each later pick adds the path from the anchor to the picked element. It
        /// returns the picks joined in order, or null when TryPick fails.
        /// </summary>
        private static Element[] PickOrderedElements(UIDocument uiDocument, Element[] sourceElements)
        {
            PathFinder grouper = ValueHolder.Value;
            Element anchor = ElementHolder.CurrentElement;
            HashSet<ElementId> excludedIds = InstanceHolder139.Invoke();
            ElementPicker2 selector = new ElementPicker2(uiDocument, SelectionFilterHolder.Filter);
            SingletonHolder1219.Call(selector, Lahar.Invoke(Holder732.Invoke(), HolderPapaFive.Invoke()));
            selector.ElementProcessed += (sender, e) =>
            {
                // A null grouper means no anchor has been picked yet. That is why the first pick
                // only sets things up and contributes no elements.
                if (grouper == null)
                {
                    anchor = SelfHolder0262.Call(e);
                    grouper = PathFinder.Create(anchor, ResourceData.ReadInt32(100988) != 0, ElementPredicateHolder2.Predicate);
                    SingletonHolder1219.Call(selector, Lahar.Invoke(Holder732.Invoke(), SecondPromptText.Invoke()));
                    // The candidates are the nested elements of source elements whose
                    // grouper.Contains result matches a ResourceData flag.
                    Element[] candidates = RevitExtensions2.EnumerateElements(sourceElements
                        .Where(element => (grouper.Contains(element) ? 1 : 0) == ResourceData.ReadInt32(101004))
                        .SelectMany(element => RevitExtensions2.GetNestedElements(element, ResourceData.ReadInt32(100892) != 0, ResourceData.ReadInt32(100896) != 0))).ToArray();
                    if (candidates.Any())
                    {
                        RevitExtensions2.HideElements(ColorizerElementLookup.Call(uiDocument), candidates.Where(IsUngroupable), ResourceData.ReadInt32(100992) != 0);
                        // Reassigning the captured sourceElements shortens the list used by the
                        // completion check below. TryPick keeps the array it was first given.
                        sourceElements = sourceElements.Where(source => EnumerableExtensions.None<Element>(candidates, candidate => RevitExtensions2.HaveSameId(candidate, source))).ToArray();
                        Dialogs.ShowNotice(SingletonHolder0304.Invoke(), StringHolder.Text);
                    }
                    // The first pick reports an empty array, so the anchor step adds nothing to
                    // the result.
                    InstanceHolder0023.Call(e, Array.Empty<Element>());
                    return;
                }
                Element[] pathElements = grouper.FindPath(anchor, SelfHolder0262.Call(e));
                // Each path element is kept or dropped according to HashSetAdder's result for its
                // id against excludedIds.
                Element[] included = pathElements.Where(element => HashSetAdder.Call(excludedIds, SingletonHolder1314.Call(element))).ToArray();
                InstanceHolder0023.Call(e, included);
                RevitExtensions2.HideElements(ColorizerElementLookup.Call(uiDocument), RevitExtensions2.EnumerateElements(included.SelectMany(element => RevitExtensions2.GetNestedElements(element, ResourceData.ReadInt32(100904) != 0, ResourceData.ReadInt32(100908) != 0))), ResourceData.ReadInt32(100996) != 0);
                // Once excludedIds holds at least as many ids as the remaining source elements,
                // the selection mode is switched to a value from ResourceData.
                if (SharedHolder1112.Call(excludedIds) >= sourceElements.Length)
                {
                    StaticHolder040.Call(e, (SelectionMode2)ResourceData.ReadInt32(101000));
                }
            };
            if (selector.TryPick(sourceElements, out Element[][] pickedGroups))
            {
                return pickedGroups.SelectMany(group => group).ToArray();
            }
            return null;
        }

        private bool? PartsMissingRulesPromptResult { get; set; }

        /// <summary>
        /// Asks whether to go on when some elements match no rule. It returns a ResourceData flag
        /// when every element is covered. The answer is stored through LayoutEngine, so it is asked
        /// once and then reused. The result is always read back from NuHolder after any prompt.
        /// </summary>
        private bool ConfirmPartsWithoutRules(IEnumerable<Element> elements)
        {
            // Duplicates are removed by label, so several parts with the same label show up once,
            // with the first one's id, and the sorted labels make the message order stable.
            IEnumerable<Element> distinctElements = SequenceIterators.DistinctBy<Element, string>(elements.Where(this.HasNoApplicableRule), GetElementLabel);
            string[] labels = distinctElements
                .Select(element => MessageFormatter.Invoke(InstanceHolder0674.Invoke(), GetElementLabel(element), SingletonHolder1314.Call(element)))
                .OrderBy(label => label)
                .ToArray();
            if (EnumerableExtensions.None<string>(labels))
            {
                return ResourceData.ReadInt32(15564) != 0;
            }
            bool? promptResult = NuHolder.Invoke(this);
            bool confirmed = InstanceHolder08813.Invoke(ref promptResult);
            bool? newResult = default;
            // The dialog only appears while HolderDT reports no stored answer. It lists a
            // ResourceData number of labels, and when more labels exist, a remainder note with the
            // count left over.
            if (!HolderDT.Invoke(ref promptResult))
            {
                string remainder = labels.Length > ResourceData.ReadInt32(15572) ? Lahar.Invoke(StringResource.ReadString(83549), labels.Length - ResourceData.ReadInt32(15576)) : "";
                string message = Dialogs.Localize(MessageFormatter.Invoke(InstanceHolder03710.Invoke(), StringExtensions2.JoinWith(labels.Take(ResourceData.ReadInt32(15568)), StringResource.ReadString(1973)), remainder));
                confirmed = MessageDialogs.ShowSuppressibleMessage(null, this.CommandName, message, InstanceHolder0876.Invoke(), SingletonHolder0742.Invoke(), SingletonHolder0658.Invoke(), ResourceData.ReadInt32(15580) != 0, (MessageDialogs.DialogIcon)ResourceData.ReadInt32(15584));
                InstanceHolder0426.Invoke(ref newResult, confirmed);
                LayoutEngine.Invoke(this, newResult);
            }
            promptResult = NuHolder.Invoke(this);
            return Slot0232.Invoke(ref promptResult);
        }

        public static Dictionary<RenumberCollectionMode, string> CollectionModeNames { get; }

        /// <summary>
        /// When StaticHolder743 is true for this command, only rules whose SelfInstanceHolder592
        /// value equals a ResourceData value are enabled. Otherwise a single ResourceData flag
        /// applies to every rule.
        /// </summary>
        private bool IsRuleEnabled(RenumberConfigurationRulesData rule)
        {
            if (StaticHolder743.Invoke(this))
            {
                return (int)SelfInstanceHolder592.Call(rule) == ResourceData.ReadInt32(15588);
            }
            return ResourceData.ReadInt32(15592) != 0;
        }

        /// <summary>
        /// Fabrication parts use the first non-empty of SingletonHolder03410, ServiceHolder292 and
        /// SingletonHolder046. Other elements use SingletonHolder046, falling back to the display
        /// name.
        /// </summary>
        internal static string GetElementLabel(Element element)
        {
            FabricationPart fabricationPart = FabricationPartCaster2.TryCast(element);
            if (fabricationPart != null)
            {
                return StringExtensions.DefaultIfEmpty(StringExtensions.DefaultIfEmpty(SingletonHolder03410.Call(fabricationPart), ServiceHolder292.Call(fabricationPart)), SingletonHolder046.Call(fabricationPart));
            }
            return StringExtensions.DefaultIfEmpty(SingletonHolder046.Call(element), RevitExtensions2.GetDisplayName(element));
        }

        /// <summary>
        /// Uses the same MatchesElement test as the per-element lookup in RenumberCollections. The
        /// prompt therefore lists exactly the elements that loop would leave unchanged.
        /// </summary>
        private bool HasNoApplicableRule(Element part)
        {
            return EnumerableExtensions.None<RenumberConfigurationRulesData>(Holder0217.Invoke(this), rule => rule.MatchesElement(part));
        }

        /// <summary>
        /// One value handed out within a collection: the rule used, the part, the value it got and
        /// the PowerShell result that Matches compares against.
        /// </summary>
        private sealed record PartAssignment(RenumberConfigurationRulesData RenumberRule, Element Part, string AssignedValue, string PowerShellResult)
        {
            public bool Matches(RenumberConfigurationRulesData rule, Element element, string value)
            {
                // Rules are compared by reference, so an assignment made under a rule instance
                // replaced by LoadRules never matches.
                if (!ReferenceEquals(this.RenumberRule, rule))
                {
                    return ResourceData.ReadInt32(100820) != 0;
                }
                // Part comparison applies only when both parts are fabrication parts. It uses
                // InstanceHolder07811 with the rule's effective ignore fields. Unless
                // RuleFlagReader's flag is set, a part with multiple connectors on either side
                // also blocks reuse. Other elements are compared only by their PowerShell result.
                FabricationPart sourcePart = FabricationPartCaster2.TryCast(this.Part);
                if (sourcePart != null)
                {
                    FabricationPart otherPart = FabricationPartCaster2.TryCast(element);
                    if (otherPart != null)
                    {
                        if (!InstanceHolder07811.Call(sourcePart, otherPart, rule.GetEffectiveIgnoreFields()) || !RuleFlagReader.Call(rule) && (RevitExtensions2.HasMultipleConnectors(sourcePart) || RevitExtensions2.HasMultipleConnectors(otherPart)))
                        {
                            return ResourceData.ReadInt32(100824) != 0;
                        }
                    }
                }
                return SingletonHolder0136.Invoke(this.PowerShellResult, value);
            }
        }
    }
}

/*
 * Keeps the add-in's data profiles, hash rules and parameter views in step with each Revit
 * document. MigrateDataProfiles copies named data-profile definitions from a library into a
 * document's configuration. It wraps the work in an operation and an outer transaction, and each
 * store runs in its own Transact call. RunHashGenerators pairs the elements an updater saw change
 * with the applicable hash rules and records failures in a nested error dictionary held in a
 * shared store. GetDocumentParameterViews pairs visible panel profiles with matching definitions
 * and writes the result to a cache under the document's key. Small context classes hold the state
 * their lambdas need, and DelegateCache creates each static delegate on first use with `??` and
 * then reuses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utilities;
using ApplicationBase = alleBex.Core.Revit.Framework.ApplicationBase;

namespace alleBex
{
    internal sealed partial class AddinApplication :
        IAppLifecycle
    {
        /// <summary>
        /// Static backing field, so every AddinApplication instance sees the same updater; only the
        /// private setter below assigns it.
        /// </summary>
        private static ExecutionFailureUpdater hashGeneratorUpdater;

        public AddinApplication()
        {
        }

        /// <summary>
        /// Built once when the type is initialised, from whatever Holder0765.Call returns, and
        /// exposed read-only through DocumentParameterViewCache. Each value holds two arrays of
        /// (ProfileKey, definition) pairs.
        /// </summary>
        private static readonly Dictionary<string, (
                KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[])>
            parameterViewCache =
                Holder0765.Call();

        public static ExecutionFailureUpdater HashGeneratorUpdater
        {
            get
            {
                return hashGeneratorUpdater;
            }

            // Private, so only code inside AddinApplication can replace the updater.
            private set
            {
                hashGeneratorUpdater = value;
            }
        }

        /// <summary>
        /// Copies each named profile that the document lacks from the library configuration into
        /// the document. It reports success or failure through EndOperation. A name that is already
        /// present is skipped, and a name missing from the library marks the run as failed, but the
        /// loop goes on with the remaining names.
        /// </summary>
        private static void MigrateDataProfiles(Document document,
            ConfigurationDataBase configuration)
        {
            // The context object carries the document to the ProfileTarget and ProfileApplier
            // instances built below, which reach it through updateContext.
            var context = new UpdateContext();
            context.document =
                document;
            // Returning here, before BeginOperation, means no operation was opened, so no
            // EndOperation call is owed. The finally blocks only cover code after BeginOperation.
            if (HashUtilityConfigCaster.TryCast(configuration) ==
                null) return;
            // Paired with the EndOperation call in the outermost finally, which uses the same
            // string id. That pairing makes every path after this point close the operation,
            // including exceptions.
            ApplicationBase.BeginOperation(StringResource.ReadString(117128),
                StringResource.ReadString(117201), ResourceData.ReadInt32(24472) != 0,
                StringHolder.Text);
            // Starts from a flag read from resource data. It is reassigned only when a name can't
            // be found in the library.
            bool succeeded = (byte)ResourceData.ReadInt32(24476) != 0;
            try
            {
                // The transaction message is built from the names of the data-profiles and
                // hash-utility commands. The same formatter is used for the inner Transact calls
                // below.
                Transaction transaction = SingletonHolder0133.Call(
                    context.document,
                    MessageFormatter.Call(
                        LineStyleApplier.Call(),
                        new DataProfilesCommand().CommandName,
                        new HashUtilityCommand().CommandName));
                try
                {
                    // Host023 runs on the outer transaction before the loop, so every per-name
                    // Transact below happens after it.
                    Host023.Invoke(transaction);
                    // The array length, both indices, and the loop's start and step all come from
                    // resource data. The loop bound comes from the array's length, so it visits
                    // only slots that exist.
                    var names = StringArrayFactory.CreateArray(ResourceData.ReadInt32(24480));
                    names[ResourceData.ReadInt32(24484)] = StringResource.ReadString(117212);
                    names[ResourceData.ReadInt32(24488)] = StringResource.ReadString(117271);
                    var profileNames = names;
                    for (var index = ResourceData.ReadInt32(24492); index < (int)StringArrayLengthReader.GetLength(profileNames); index += ResourceData.ReadInt32(24508))
                    {
                        // A fresh target and applier are made for each name. As a result, the
                        // ApplyConfiguration delegate handed to Transact is bound to this pass's
                        // configuration and name and not to a later one.
                        var target = new AddinApplication.ProfileTarget();
                        target.updateContext = context;
                        target.profileName = profileNames[index];
                        var applier = new AddinApplication.ProfileApplier();
                        applier.target = target;
                        StaticHolder91.Call().LogInfo(
                            Canyon3.Call(
                                StringResource.ReadString(117326),
                                applier.target.profileName));
                        // The document configuration is reloaded on every pass and not reused from
                        // the pass before.
                        applier.configuration = RevitConfigurationExtensions.LoadConfiguration<DataProfilesConfigurationData>(
                            applier.target.updateContext.document);
                        // A definition already present under this name means there is nothing to
                        // copy.
                        if (applier.target.FindDefinition(applier.configuration) !=
                            null)
                        {
                            StaticHolder91.Call().LogInfo(
                                StringResource.ReadString(117401));
                            // Continuing here skips only this name, so the names after it are
                            // still processed.
                            continue;
                        }

                        StaticHolder91.Call().LogInfo(
                            StringResource.ReadString(117434));
                        // The library configuration is loaded with two resource-data flags, and
                        // the same name lookup used for the document's configuration is applied to
                        // it.
                        DataProfileDefinition definition = applier.target.FindDefinition(
                            LibraryDataFactory
                                .Load<DataProfilesConfigurationData>(
                                    ServiceHolder24.Invoke(
                                        LibrarySourceHolder.Call()),
                            ResourceData.ReadInt32(24496) != 0,
                            ResourceData.ReadInt32(24500) != 0));
                        // The warning message is built from two resource strings around the
                        // profile name.
                        if (definition == null)
                        {
                            StaticHolder91.Call().LogWarn(
                                SingletonHolder055.Call(
                                    StringResource.ReadString(117557),
                                    applier.target.profileName,
                                    StringResource.ReadString(117576)));
                            // Marks the run as failed for EndOperation. No exception is thrown, so
                            // the remaining names are still processed.
                            succeeded = (byte)ResourceData.ReadInt32(24504) != 0;
                        }
                        else
                        {
                            StaticHolder91.Call().LogInfo(
                                StringResource.ReadString(117681));
                            // The library definition is appended to the end of the configuration's
                            // existing definitions, so those keep their order. The combined array
                            // is handed to SheetExporter with the configuration.
                            SheetExporter.Invoke(
                                applier.configuration,
                                EnumerableExtensions
                                    .AppendItem<DataProfileDefinition>(
                                        DefinitionsReader.Invoke(
                                            applier.configuration), definition).ToArray());
                            // Storing the configuration into the document happens inside its own
                            // Transact call, through the applier's ApplyConfiguration callback.
                            RevitExtensions2.Transact(
                                applier.target.updateContext
                                    .document,
                                MessageFormatter.Call(
                                    Holder017.Call(),
                                    new DataProfilesCommand().CommandName,
                                    new HashUtilityCommand().CommandName),
                                applier.ApplyConfiguration);
                        }
                    }

                    // The outer transaction is settled here only when the loop runs to the end.
                    // Any exception skips this call and reaches disposal in the finally block
                    // without it.
                    BriskNookHolder.Invoke(transaction);
                }
                finally
                {
                    // Disposal is guarded by a null check on what SingletonHolder0133 returned,
                    // and it runs whether or not BriskNookHolder was reached.
                    if ((object)transaction != null) InstanceHolder0177.Invoke(transaction);
                }
            }
            finally
            {
                // Chooses between two status strings according to succeeded, so a single missing
                // library definition turns the whole run's status into the second string.
                ApplicationBase.EndOperation(StringResource.ReadString(117128),
                    succeeded ? StringResource.ReadString(1883) : StringResource.ReadString(1898)
                );
            }
        }

        /// <summary>
        /// Fetches an object from DuskyCanopyHolder and passes it, together with an updater id,
        /// first to SingletonHolder0557 and then to InstanceHolder1317, using two different updater
        /// sources.
        /// </summary>
        public void OnShutdown(UIControlledApplication application)
        {
            SingletonHolder0557.Invoke(
                InstanceHolder06312.Invoke(
                    DuskyCanopyHolder.Call()),
                InstanceHolder1282.Call().GetUpdaterId());
            InstanceHolder1317.Invoke(
                InstanceHolder06312.Invoke(
                    DuskyCanopyHolder.Call()),
                InstanceHolder0767.Call().GetUpdaterId());
        }

        /// <summary>
        /// Reads the error dictionary from the shared store under one resource-string key and
        /// creates it when the store gives nothing usable. The subscription to the resource-named
        /// event is made only when a new dictionary is created, so each stored dictionary gets one
        /// SubscribeCacheLogging handler.
        /// </summary>
        private static Dictionary<string, Dictionary<string, HashSet<ElementId>>> HashErrors
        {
            get
            {
                var errors = NestedDictionaryCasts.AsNestedDictionary(
                    Host070.Invoke(
                        SingletonHolder1003.Call(),
                        StringResource.ReadString(117742)));
                // Null covers both an empty slot and a stored value that isn't the nested type.
                // SubscribeCacheLogging later overwrites the slot with
                // ObjectValueSlot.CachedObjectValue. If that value doesn't cast, the next read
                // here builds a new dictionary and subscribes again.
                if (errors == null)
                {
                    errors = SingletonHolder0805.Call();
                    SingletonHolder0843.Invoke(
                        SingletonHolder1003.Call(),
                        StringResource.ReadString(117742), errors);
                    // The Action is created once and kept in DelegateCache.ResetCacheAction, so
                    // later subscriptions reuse the same delegate instance.
                    Holder0744.Call().Subscribe(
                        StringResource.ReadString(117815),
                        DelegateCache.ResetCacheAction ?? (DelegateCache.ResetCacheAction =
                            new Action(DelegateCache.Instance.SubscribeCacheLogging)));
                }

                return errors;
            }
        }

        /// <summary>
        /// Runs every applicable hash rule against each changed element it accepts. A failing pair
        /// is recorded in HashErrors and does not stop the remaining pairs.
        /// </summary>
        private static void RunHashGenerators(object updater,
            UpdaterData data)
        {
            HashSet<ElementId> addedIds, changedIds;
            // GetApplicableRules also returns the added and changed id sets through out
            // parameters. This method does not read them after the call.
            var rules = SelectionFilterRegistry.GetApplicableRules<HashGeneratorRule>(
                    ParameterTargetCaster.CastToParameterTarget(updater), data,
                    ResourceData.ReadInt32(24512) != 0, out addedIds, out changedIds).ToArray();
            // Leaving here when no rule applies avoids loading the changed elements at all.
            if (EnumerableExtensions.IsEmpty<HashGeneratorRule>(rules)) return;
            // Every changed element is paired with every rule. A pair is applied only when the
            // rule's MatchesElement accepts the element.
            foreach ((Element element, HashGeneratorRule rule) in RevitExtensions2
                         .GetChangedElements<Element>(data).SelectMany(changedElement => rules,
                             DelegateCache.RuleTupleFactory ?? (DelegateCache.RuleTupleFactory =
                                 new Func<Element, HashGeneratorRule, (Element, HashGeneratorRule)>(
                                     DelegateCache.Instance.CreateRuleTuple)))
                         .Where(DelegateCache.HasRulePredicate ?? (DelegateCache.HasRulePredicate =
                             new Func<(Element, HashGeneratorRule), bool>(
                                 DelegateCache.Instance.RuleHasElementMatch))))
                try
                {
                    // The try sits inside the loop, so an exception from one element-rule pair is
                    // caught and recorded, and the loop continues with the next pair.
                    rule.UpdateElementHash(element);
                }
                catch (Exception exception)
                {
                    // Record gets the shared error dictionary, the rule's key (the same value
                    // GetRuleKey returns) and a value taken from the element.
                    HashErrorReporter.Record(exception,
                        HashErrors, SingletonHolder0343.Invoke(rule),
                        SingletonHolder1314.Invoke(element));
                }
        }

        internal static Dictionary<string, (
                KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[])>
            DocumentParameterViewCache
        {
            get { return parameterViewCache; }
        }

        /// <summary>
        /// Builds the parameter views for a document and stores them in the cache under the
        /// document's key. It returns (null, null) without touching the cache when the document
        /// fails IsValidFamily under a resource-data flag.
        /// </summary>
        internal static (KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[])
            GetDocumentParameterViews(Document document)
        {
            // The context holds panelProfiles and definitions. HasMatchingPanel and ToCacheEntry
            // read both, so they must be filled before those methods run.
            var context = new AddinApplication.ProfileSetContext();
            if (!RevitExtensions2.IsValidFamily(document,
                    ResourceData.ReadInt32(24516) != 0))
                return (null, null);
            // The null-conditional call means logging is simply skipped when StaticHolder91
            // returns null.
            StaticHolder91.Call()?.LogInfo(
                Canyon3.Call(
                    StringResource.ReadString(117888), ColorizerSettingsKey.KeyName));
            PropertiesPanelProfileData[] panelProfiles =
                SingletonHolder017.Invoke(
                    RevitConfigurationExtensions
                        .LoadConfiguration<PropertiesPanelConfigurationData>(
                            document));
            // Keeps only visible profiles, then orders them by order value and then by name. For
            // example, (1,"C"), (2,"B") and (1,"A") come out as (1,"A"), (1,"C"), (2,"B"). This
            // has to be assigned before the definitions query, because HasMatchingPanel reads
            // panelProfiles.
            context.panelProfiles = panelProfiles
                .Where(DelegateCache.PanelProfileFilter ?? (DelegateCache.PanelProfileFilter =
                    new Func<PropertiesPanelProfileData, bool>(DelegateCache.Instance.IsPanelProfileVisible)))
                .OrderBy(DelegateCache.PanelProfileOrderKey ?? (DelegateCache.PanelProfileOrderKey =
                    new Func<PropertiesPanelProfileData, int>(DelegateCache.Instance.GetPanelProfileOrder)))
                .ThenBy(DelegateCache.PanelProfileNameSelector ?? (DelegateCache.PanelProfileNameSelector =
                    new Func<PropertiesPanelProfileData, string>(DelegateCache.Instance.GetPanelProfileName)))
                .ToArray();
            // A definition is kept when IsSystemDefinition accepts it and some panel profile's
            // name starts, ordinally, with the definition's value. ApplyDefinition then runs on
            // each kept definition, and ToArray forces the whole sequence here. An empty
            // panelProfiles array keeps no definitions.
            context.definitions =
                SequenceIterators.Apply<DataProfileDefinition>(
                    DefinitionsReader.Invoke(
                            RevitConfigurationExtensions
                                .LoadConfiguration<DataProfilesConfigurationData>(
                                    document))
                        .Where(DelegateCache.DefinitionFilter ?? (DelegateCache.DefinitionFilter =
                            new Func<DataProfileDefinition, bool>(DelegateCache.Instance.IsSystemDefinition)))
                        .Where(context.HasMatchingPanel),
                    DelegateCache.DefinitionAction ?? (DelegateCache.DefinitionAction =
                        new Action<DataProfileDefinition>(DelegateCache.Instance.ApplyDefinition))).ToArray();
            Dictionary<string, (
                    KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[])>
                cache = SharedHolder1352.Call();
            string documentKey = RevitExtensions2.GetDocumentKey(document);
            (
                KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>
                [], KeyValuePair<AddinApplication.ProfileKey,
                DataProfileDefinition>[]) views = default;
            // The ref tuple is filled by CacheEntryKey from one entry per ordered panel profile
            // plus DataProfileEntrySlot. The entries follow the order set above.
            CacheEntryKey.Call(ref views,
                context.panelProfiles.Select(context.ToCacheEntry).ToArray(),
                DataProfileEntryHolder.DataProfileEntrySlot);
            // The same tuple is written to the cache and returned, so callers and the cache share
            // the same arrays.
            CacheWriter.Invoke(cache, documentKey, views);
            return views;
        }

        /// <summary>
        /// A value-style key of header text and two flags. Equality and hashing follow the type and
        /// all three fields. Its setters change the values GetHashCode reads, so a key altered
        /// after it is placed in a hash-based collection won't be found there again.
        /// </summary>
        internal sealed class ProfileKey
            :
                System.IEquatable<
                    AddinApplication.ProfileKey>
        {
            private string headerText;
            private bool showOnlyCommon;
            private bool hideEmpty;

            public ProfileKey(string headerText,
                bool showOnlyCommon, bool hideEmpty)
            {
                this.headerText = headerText;
                this.showOnlyCommon = showOnlyCommon;
                this.hideEmpty = hideEmpty;
            }

            /// <summary>
            /// Copy constructor used only by Clone. It copies the three fields straight from the
            /// original.
            /// </summary>
            protected ProfileKey(
                AddinApplication.ProfileKey
                    original)
            {
                headerText = original.headerText;
                showOnlyCommon = original.showOnlyCommon;
                hideEmpty = original.hideEmpty;
            }

            /// <summary>
            /// Returns the Type of ProfileKey. Equals compares it and GetHashCode hashes it.
            /// </summary>
            internal System.Type EqualityContract
            {
                get { return TypeResolver.Call(typeof(AddinApplication.ProfileKey).TypeHandle); }
            }

            public string HeaderText
            {
                get
                {
                    return headerText;
                }

                set
                {
                    headerText = value;
                }
            }

            public bool ShowOnlyCommon
            {
                get
                {
                    return showOnlyCommon;
                }

                set
                {
                    showOnlyCommon = value;
                }
            }

            public bool HideEmpty
            {
                get
                {
                    return hideEmpty;
                }

                set
                {
                    hideEmpty = value;
                }
            }

            /// <summary>
            /// Appends two resource strings and then the members through PrintMembers. An extra
            /// character is added only when PrintMembers returns true, and a final character is
            /// always appended before the text is read back.
            /// </summary>
            public override string ToString()
            {
                var builder = StringBuilderFactory.Call();
                NovaSlot.Invoke(builder,
                    StringResource.ReadString(379374));
                NovaSlot.Invoke(builder, StringResource.ReadString(26071));
                if (PrintMembers(builder))
                    SentinelHolder1232.Invoke(builder,
                        (char)ResourceData.ReadInt32(102328));
                SentinelHolder1232.Invoke(builder,
                    (char)ResourceData.ReadInt32(102332));
                return LookUpValueReader.Invoke(builder);
            }

            /// <summary>
            /// Writes a resource label before each of the three values, in the order header text,
            /// ShowOnlyCommon, HideEmpty. Its return value comes from resource data and decides
            /// whether ToString adds its extra character.
            /// </summary>
            protected bool PrintMembers(StringBuilder builder)
            {
                Holder332.Call();
                NovaSlot.Invoke(
                    builder, StringResource.ReadString(379425));
                Basin.Invoke(builder,
                    SingletonHolder83.Call(this));
                NovaSlot.Invoke(builder,
                    StringResource.ReadString(379452));
                NovaSlot.Invoke(builder,
                    Holder0506.Call(this).ToString());
                NovaSlot.Invoke(builder,
                    StringResource.ReadString(379491));
                NovaSlot.Invoke(builder,
                    HideEmptyReader.Call(this).ToString());
                return ResourceData.ReadInt32(102336) != 0;
            }

            /// <summary>
            /// Defined through the != operator. The result is true when the 0-or-1 value of left !=
            /// right equals a resource integer.
            /// </summary>
            public static bool operator ==(AddinApplication.ProfileKey left,
                AddinApplication.ProfileKey right)
            {
                return ((left != right) ? 1 : 0) ==
                       ResourceData.ReadInt32(102340);
            }

            /// <summary>
            /// When left and right are the same reference the result is taken straight from a
            /// resource value. When only left is null the result is also a resource value.
            /// Otherwise the result is the negation of the member-wise Equals check.
            /// </summary>
            public static bool operator !=(AddinApplication.ProfileKey left,
                AddinApplication.ProfileKey right)
            {
                // The object casts make this a reference comparison. Without them, the comparison
                // would call this same operator again.
                if ((object)left != (object)right)
                {
                    return (object)left != null
                        ? !SingletonHolder632.Invoke(left, right)
                        : ResourceData.ReadInt32(102344) != 0;
                }

                return ResourceData.ReadInt32(102348) != 0;
            }

            /// <summary>
            /// Mixes the contract type's hash and the three fields, each step multiplied by a
            /// resource integer. Keys that Equals treats as equal feed identical inputs here and so
            /// give the same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return ((SingletonHolder0536.Invoke(
                                        TypeComparerProvider.Call(),
                                        EqualityContractReader.Invoke(this))
                                        * ResourceData.ReadInt32(102352) +
                                        SingletonHolder0829.Invoke(
                                            SingletonHolder0364.Call(), headerText)) *
                                    ResourceData.ReadInt32(102356) +
                                    Orbit.Invoke(
                                        Slot0062.Call(), showOnlyCommon)) *
                                ResourceData.ReadInt32(102360) +
                                Orbit.Invoke(
                                    Slot0062.Call(), hideEmpty);
            }

            /// <summary>
            /// A non-ProfileKey argument becomes null through the as cast and is handled by the
            /// null branch of the typed Equals.
            /// </summary>
            public override bool Equals(object obj)
            {
                return SingletonHolder632.Invoke(this, obj as AddinApplication.ProfileKey);
            }

            /// <summary>
            /// Compares the contract type, header text, ShowOnlyCommon and HideEmpty in that order
            /// and stops at the first mismatch. The same reference, a null argument and a mismatch
            /// each return a value taken from resource data.
            /// </summary>
            public bool Equals(AddinApplication.ProfileKey other)
            {
                if ((object)this != (object)other)
                {
                    if ((object)other != null)
                    {
                        if (ObjectEquality.Call(
                                EqualityContractReader.Invoke(this),
                                EqualityContractReader.Invoke(other)))
                        {
                            if (InstanceHolder0707.Invoke(
                                    SingletonHolder0364.Call(), headerText,
                                    other.headerText))
                            {
                                if (BoolEquality.Invoke(
                                        Slot0062.Call(), showOnlyCommon,
                                        other.showOnlyCommon))
                                {
                                    return BoolEquality
                                        .Invoke(
                                            Slot0062.Call(), hideEmpty,
                                            other.hideEmpty);
                                }
                            }
                        }
                    }

                    return ResourceData.ReadInt32(102364) != 0;
                }

                return ResourceData.ReadInt32(102368) != 0;
            }

            /// <summary>
            /// Returns a new instance with the same three field values through the protected copy
            /// constructor.
            /// </summary>
            public AddinApplication.ProfileKey Clone()
            {
                return new AddinApplication.ProfileKey(this);
            }

            /// <summary>
            /// Reads the values through the same reader calls that PrintMembers uses, so the order
            /// is header text, ShowOnlyCommon, HideEmpty.
            /// </summary>
            public void Deconstruct(
                out string headerText,
                out bool showOnlyCommon,
                out bool hideEmpty)
            {
                headerText = SingletonHolder83.Call(this);
                showOnlyCommon = Holder0506.Call(this);
                hideEmpty = HideEmptyReader.Call(this);
            }
        }

        internal sealed class PropertiesDockablePane :
            PaneProviderBase
            <PropertiesPanel1Control>
        {
            /// <summary>
            /// Static, so every pane instance shares one id value.
            /// </summary>
            private static string paneIdValue;

            public PropertiesDockablePane()
            {
            }

            internal static string PaneIdValue
            {
                get
                {
                    return paneIdValue;
                }

                set
                {
                    paneIdValue = value;
                }
            }

            public override string Title
            {
                get { return Holder785.Call(); }
            }

            /// <summary>
            /// Built fresh on every read from a new PropertiesPanel1Command, with a resource-data
            /// flag.
            /// </summary>
            public override string Title2
            {
                get
                {
                    return new PropertiesPanel1Command().BuildLabel(
                        ResourceData.ReadInt32(102372) != 0);
                }
            }

            public override string Label
            {
                get
                {
                    return new PropertiesPanel1Command().HelpUrl;
                }
            }

            /// <summary>
            /// The dock position is a resource integer cast to DockPosition.
            /// </summary>
            public override DockPosition Position
            {
                get { return (DockPosition)ResourceData.ReadInt32(102376); }
            }

            /// <summary>
            /// Read through SingletonHolder11610 on every access, not from paneIdValue.
            /// </summary>
            public override DockablePaneId PaneId
            {
                get { return SingletonHolder11610.Call(); }
            }
        }

        private sealed class ProfileSetContext
        {
            public PropertiesPanelProfileData[] panelProfiles;

            public DataProfileDefinition[] definitions;

            public ProfileSetContext()
            {
            }

            /// <summary>
            /// Answers whether any panel profile's name starts with this definition's value. With
            /// no panel profiles it returns false.
            /// </summary>
            internal bool HasMatchingPanel(DataProfileDefinition definition)
            {
                var closure = new AddinApplication.DefinitionClosure();
                closure.definition = definition;
                return panelProfiles
                    .Any(closure.MatchesPanel);
            }

            /// <summary>
            /// Builds the key from three panel-profile values and pairs it with the first
            /// definition whose value starts with the panel's name, or with null when none does.
            /// Combined with the earlier filter, a panel "Walls" pairs with a kept definition
            /// "Walls". A definition "Walls.A" is paired only if some panel name also starts with
            /// "Walls.A".
            /// </summary>
            internal KeyValuePair<
                    AddinApplication.ProfileKey, DataProfileDefinition>
                ToCacheEntry(
                    PropertiesPanelProfileData panelProfile)
            {
                var closure = new AddinApplication.PanelProfileClosure();
                closure.panelProfile = panelProfile;
                return new KeyValuePair<
                    AddinApplication.ProfileKey,
                    DataProfileDefinition
                >(
                    new AddinApplication.ProfileKey(
                        SentinelHolder45
                            .Invoke(closure.panelProfile),
                        Holder1274.Invoke(closure.panelProfile),
                        HarborJetty.Invoke(closure.panelProfile)),
                    definitions.FirstOrDefault(
                        closure.MatchesDefinition));
            }
        }

        private sealed class DefinitionClosure
        {
            public DataProfileDefinition definition;

            public DefinitionClosure()
            {
            }

            /// <summary>
            /// Prefix check from the panel's side: the panel name must start with the definition's
            /// value, compared ordinally.
            /// </summary>
            internal bool MatchesPanel(PropertiesPanelProfileData panelProfile)
            {
                return StringExtensions.StartsWithOrdinal(
                    SlotHolder094.Invoke(panelProfile),
                    StaticHolder1133.Invoke(definition));
            }
        }

        private sealed class PanelProfileClosure
        {
            public PropertiesPanelProfileData panelProfile;

            public PanelProfileClosure()
            {
            }

            /// <summary>
            /// Prefix check in the other direction from MatchesPanel: the definition's value must
            /// start with the panel name.
            /// </summary>
            internal bool MatchesDefinition(
                                            DataProfileDefinition definition)
            {
                return StringExtensions.StartsWithOrdinal(
                    StaticHolder1133.Invoke(definition),
                    SlotHolder094.Invoke(panelProfile));
            }
        }

        private sealed partial class SelectionFilterContext
        {
            /// <summary>
            /// Holds the document captured by GetSelectionFilterRules. The returned Where is lazy,
            /// so the document is read when the result is enumerated.
            /// </summary>
            public Document document;

            public SelectionFilterContext()
            {
            }
        }

        private sealed class RuleMatchContext
        {
            public DocumentChangedEventArgs updaterContext;

            public RuleMatchContext()
            {
            }

            /// <summary>
            /// Keeps a rule only when the profile it finds for the event's document is the very
            /// object held in DataProfileCache.Cache, compared by reference.
            /// </summary>
            internal bool MatchesRuleTarget(HashGeneratorRule rule)
            {
                return (object)rule
                           .FindDataProfile(
                               Holder0525
                                   .Invoke(updaterContext)) ==
                       (object)DataProfileCache.Cache;
            }
        }

        private sealed class UpdateContext
        {
            public Document document;

            public UpdateContext()
            {
            }
        }

        private sealed class ProfileTarget
        {
            public string profileName;

            public AddinApplication.UpdateContext updateContext;

            public ProfileTarget()
            {
            }

            /// <summary>
            /// Returns the first definition whose value matches profileName under
            /// SingletonHolder0136, or null when none does. MigrateDataProfiles uses that null to
            /// decide whether to copy.
            /// </summary>
            internal DataProfileDefinition FindDefinition(DataProfilesConfigurationData configuration)
            {
                return DefinitionsReader.Invoke(
                        configuration)
                    .FirstOrDefault(
                        MatchesName);
            }

            internal bool MatchesName(DataProfileDefinition definition)
            {
                return SingletonHolder0136.Call(
                    StaticHolder1133.Invoke(definition),
                    profileName);
            }
        }

        private sealed class ProfileApplier
        {
            public DataProfilesConfigurationData configuration;

            public AddinApplication.ProfileTarget target;

            public ProfileApplier()
            {
            }

            /// <summary>
            /// Runs as the Transact callback in MigrateDataProfiles, so the store happens inside
            /// that transaction.
            /// </summary>
            internal void ApplyConfiguration()
            {
                RevitConfigurationExtensions.StoreInDocument(target.updateContext.document,
                    configuration);
            }
        }

        /// <summary>
        /// Holds the bodies of the lambdas used in this class, plus static delegate fields. Each
        /// field is filled the first time its `??` expression runs and reused after that.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            /// <summary>
            /// The single instance whose methods the cached delegates are bound to.
            /// </summary>
            public static readonly DelegateCache Instance = Holder945.Call();

            public static Action<DocumentChangedEventArgs> ProfileChangedHandler;

            public static Func<Document, IEnumerable
                                        <SelectionFilterUpdaterRule>>
                                    SelectionRuleProvider;

            public static Func<HashGeneratorRule, string> RuleLabelSelector;

            public static Func<string, string> KeyNormalizer;

            public static Action<DocumentChangedEventArgs> ProfileUpdateHandler;

            public static Action<KeyValuePair<string, Dictionary<string, HashSet<ElementId>>>> CacheEntryAction;

            public static Action ResetCacheAction;

            public static Func<Element, HashGeneratorRule, (Element, HashGeneratorRule)> RuleTupleFactory;

            public static Func<(Element, HashGeneratorRule), bool> HasRulePredicate;

            public static Func
                <
                    PropertiesPanelProfileData, bool> PanelProfileFilter;

            public static Func
                <
                    PropertiesPanelProfileData, int> PanelProfileOrderKey;

            public static Func
                <
                    PropertiesPanelProfileData, string> PanelProfileNameSelector;

            public static Func<DataProfileDefinition, bool> DefinitionFilter;

            public static Action<DataProfileDefinition> DefinitionAction;

            public DelegateCache()
            {
            }

            /// <summary>
            /// Discards the returned views. The effect that matters is the cache write inside
            /// GetDocumentParameterViews.
            /// </summary>
            internal void RefreshParameterViews(DocumentChangedEventArgs args)
            {
                AddinApplication.GetDocumentParameterViews(
                    Holder0525.Invoke(
                        args));
            }

            internal IEnumerable
                <
                    SelectionFilterUpdaterRule> GetSelectionFilterRules(Document
                        document)
            {
                var context =
                    new AddinApplication.SelectionFilterContext();
                context.document = document;
                return HashRulesReader.Invoke(
                        RevitConfigurationExtensions.LoadConfiguration
                            <HashUtilityConfigurationData>(
                                context.document))
                    .Where(context.HasUpdaterRule);
            }

            /// <summary>
            /// Finds hash rules, ordered by priority, whose profile lookup for the event's document
            /// returns the cached profile object. It shows one warning listing their distinct
            /// labels in order, and does nothing when there are none.
            /// </summary>
            internal void ApplyHashRules(DocumentChangedEventArgs args)
            {
                var context =
                    new AddinApplication.RuleMatchContext();
                context.updaterContext = args;
                IEnumerable<HashGeneratorRule> rules = SelectionFilterRegistry.OrderRulesByPriority
                    <HashGeneratorRule>(HashRulesReader
                        .Invoke(
                            RevitConfigurationExtensions
                                .LoadConfiguration<HashUtilityConfigurationData
                                >(Holder0525.Invoke(context.updaterContext))),
                    null).Where(context.MatchesRuleTarget);
                Func<HashGeneratorRule, string> labelSelector = RuleLabelSelector ?? (RuleLabelSelector =
                    new Func<HashGeneratorRule, string>(
                        Instance
                            .GetRuleKey));
                // Removes duplicates and then sorts by the label itself. For example, "B", "A",
                // "B" becomes "A", "B".
                HashSet<string> labels = EnumerableExtensions
                    .ToHashSet<string>(
                        EnumerableExtensions
                            .DistinctItems(rules.Select(labelSelector)).OrderBy(
                                KeyNormalizer ??
                                (KeyNormalizer =
                                    new Func<string, string>(
                                        Instance
                                            .IdentityKey))));
                // An empty string is placed before the labels, so the joined text starts with the
                // separator. With separator s, labels A and B become sAsB.
                if (labels.Any())
                    Dialogs.ShowWarning(
                        SingletonHolder055.Call(
                            MessageFormatter.Call(
                                Host025.Call(),
                                new HashUtilityCommand().CommandName,
                                new DataProfilesCommand().CommandName),
                            StringResource.ReadString(1973),
                            StringExtensions2.JoinWith(
                                EnumerableExtensions.PrependItem<string>(labels, ""), StringResource.ReadString(47413))),
                        InstanceHolder006.Invoke(SentinelHolder44.Call()));
            }

            internal string GetRuleKey(HashGeneratorRule rule)
            {
                return SingletonHolder0343.Invoke(rule);
            }

            /// <summary>
            /// The ordering key for labels, so they sort by their own string value under the
            /// default comparer.
            /// </summary>
            internal string IdentityKey(string key)
            {
                return key;
            }

            /// <summary>
            /// Runs when the subscribed event fires. It reports every recorded error entry, then
            /// overwrites the store slot with ObjectValueSlot.CachedObjectValue. Reading HashErrors
            /// here creates and subscribes a new dictionary if the slot holds nothing usable.
            /// </summary>
            internal void SubscribeCacheLogging()
            {
                Dictionary<string, Dictionary<string, HashSet<ElementId>>> errors =
                    AddinApplication.HashErrors;
                Action<KeyValuePair<string, Dictionary<string, HashSet<ElementId>>>> action = CacheEntryAction;
                if (action == null)
                {
                    action =
                        new Action<KeyValuePair<string, Dictionary<string, HashSet<ElementId>>>>(
                            Instance.LogCacheEntry);
                    CacheEntryAction = action;
                }

                SequenceIterators.ForEach<KeyValuePair<string, Dictionary<string, HashSet<ElementId>>>>(errors,
                    action);
                SingletonHolder0843.Invoke(
                    SingletonHolder1003.Call(), StringResource.ReadString(117742),
                    ObjectValueSlot.CachedObjectValue);
            }

            /// <summary>
            /// Each entry is reported with the hash-utility command's name and a value that
            /// InstanceHolder0137 derives from the entry passed by ref.
            /// </summary>
            internal void LogCacheEntry(
                        KeyValuePair<string, Dictionary<string, HashSet<ElementId>>> entry)
            {
                HashErrorReporter.Report(entry,
                    new HashUtilityCommand().CommandName,
                    InstanceHolder0137.Call(ref entry));
            }

            /// <summary>
            /// Result selector for the SelectMany in RunHashGenerators, so every changed element is
            /// paired with every rule.
            /// </summary>
            internal (Element, HashGeneratorRule) CreateRuleTuple(
                Element element,
                HashGeneratorRule rule)
            {
                return (element, rule);
            }

            /// <summary>
            /// Filter for those pairs: it asks the rule whether it accepts the element.
            /// </summary>
            internal bool RuleHasElementMatch((Element, HashGeneratorRule)
                                pair)
            {
                return
                    pair.Item2.MatchesElement(
                        pair.Item1);
            }

            internal bool IsPanelProfileVisible(PropertiesPanelProfileData panelProfile)
            {
                return Knoll.Invoke(
                        panelProfile);
            }

            internal int GetPanelProfileOrder(PropertiesPanelProfileData panelProfile)
            {
                return PanelOrderReader.Invoke(panelProfile);
            }

            internal string GetPanelProfileName(PropertiesPanelProfileData panelProfile)
            {
                return SlotHolder094.Invoke(panelProfile);
            }

            /// <summary>
            /// Keeps a definition when the integer InstanceHolder1097 reads from it equals a
            /// resource integer.
            /// </summary>
            internal bool IsSystemDefinition(DataProfileDefinition definition)
            {
                return (int)InstanceHolder1097.Invoke(definition) ==
                       ResourceData.ReadInt32(102380);
            }

            /// <summary>
            /// Runs through SequenceIterators.Apply in GetDocumentParameterViews, once for each
            /// definition kept by both filters.
            /// </summary>
            internal void ApplyDefinition(DataProfileDefinition definition)
            {
                SingletonHolder10912.Invoke(definition);
            }
        }
    }
}

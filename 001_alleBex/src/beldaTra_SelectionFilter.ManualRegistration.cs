/*
 * Keeps, per Revit updater, a rule provider and a per-document cache of selection filter rules,
 * and builds the updater's triggers from those rules. A provider is registered once per updater
 * GUID. EnsureRulesLoaded asks the provider for rules, orders and filters them, caches them under
 * a document-plus-updater key, then rebuilds the triggers from the rules' categories, either at
 * once or when a global event fires. During an update, GetApplicableRules records which ids this
 * execution has already seen, loads rules on first use, and returns the rules whose ExecuteOn
 * flags match the kinds of change present.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    static class SelectionFilterRegistry
    {
        /// <summary>
        /// Keyed by updater GUID, so registering the same updater twice makes Dictionary.Add throw.
        /// </summary>
        static Dictionary<string, (ExecutionFailureUpdater, Func<Document, IEnumerable<SelectionFilterUpdaterRule>>)> RegisteredSelectionFilterUpdaters { get; } = new();

        internal static void RegisterRuleProvider(this ExecutionFailureUpdater updater, Func<Document, IEnumerable<SelectionFilterUpdaterRule>> filterRuleProvider) => RegisteredSelectionFilterUpdaters.Add(updater.GetUpdaterGuid(), (updater, filterRuleProvider));

        /// <summary>
        /// Only EnsureRulesLoaded writes entries here, under the key built by GetDocumentCacheKey.
        /// </summary>
        static Dictionary<string, SelectionFilterUpdaterRule[]> DocumentSelectionFilterRuleCache { get; } = new();

        /// <summary>
        /// The document key and the updater GUID are joined by "&lt;&gt;", so document key "A" with
        /// GUID g gives "A&lt;&gt;g".
        /// </summary>
        static string GetDocumentCacheKey(this ExecutionFailureUpdater updater, Document document) => string.Format(@"{0}<>{1}", document.GetDocumentKey(), (object)updater.GetUpdaterId().GetGUID());

        /// <summary>
        /// Holds the ids handled so far in the current execution, for each cache key.
        /// </summary>
        static Dictionary<string, (HashSet<ElementId> addedIds, HashSet<ElementId> modifiedIds)> ImpactedIdsThisExecution { get; } = new();

        static (HashSet<ElementId> addedIds, HashSet<ElementId> modifiedIds) GetImpactedIds(this ExecutionFailureUpdater updater, UpdaterData data)
        {
            string documentKey = updater.GetDocumentCacheKey(data.GetDocument());
            return ImpactedIdsThisExecution.GetOrAdd(documentKey, x =>
            {
                // The reset handler is subscribed in the same factory that creates the entry.
                // Firing "ImpactedIdsReset_" plus the key drops the entry, and RetryHelper retries
                // the removal.
                RevitEventDispatcher.GlobalEvent.Subscribe("ImpactedIdsReset_" + documentKey, () =>
                {
                    RetryHelper.TryExecute(() => ImpactedIdsThisExecution.Remove(documentKey), (Action<Exception>)null, (Action)null, 3, 300);
                });
                return (new HashSet<ElementId>(), new HashSet<ElementId>());
            });
        }

        internal static IEnumerable<ElementType2> GetApplicableRules<ElementType2>(this ExecutionFailureUpdater updater, UpdaterData data, bool amForceExecution, out HashSet<ElementId> addedIds, out HashSet<ElementId> modifiedIds) where ElementType2 : SelectionFilterUpdaterRule
        {
            var impactedIds = updater.GetImpactedIds(data);
            HashSet<ElementId> newAddedIds = new(), newModifiedIds = new();
            // An added id counts as new only the first time this execution sees it.
            data.GetAddedElementIds().ForEach(id => { if (impactedIds.addedIds.Add(id)) newAddedIds.Add(id); });
            // Ids already recorded as added are skipped. If id 5 is added in one call and modified
            // in the next, the second call reports no modified ids.
            data.GetModifiedElementIds().ForEach(id => { if (!impactedIds.addedIds.Contains(id) && impactedIds.modifiedIds.Add(id)) newModifiedIds.Add(id); });
            addedIds = newAddedIds;
            modifiedIds = newModifiedIds;
            // A forced run with nothing new yields no rules.
            if (amForceExecution && addedIds.IsNullOrEmpty() && modifiedIds.IsNullOrEmpty()) return Array.Empty<ElementType2>();

            Document revitDocument = data.GetDocument();
            string cacheKey = updater.GetDocumentCacheKey(revitDocument);
            // Rules load on first use with deferred trigger registration. EnsureRulesLoaded writes
            // the cache before deferring, and the next lookup reads that entry.
            if (!DocumentSelectionFilterRuleCache.TryGetValue(cacheKey, out var filterRules))
            {
                updater.EnsureRulesLoaded(revitDocument, true);
                filterRules = DocumentSelectionFilterRuleCache[cacheKey];
            }

            // A forced run looks only at newly seen ids, and a normal run at all ids in the update
            // data. With added ids only, the result is Add, so rules flagged only Modify are left
            // out.
            ExecuteOn executeOn = ExecuteOn.None
                | ((amForceExecution ? addedIds : data.GetAddedElementIds()).Any() ? ExecuteOn.Add : ExecuteOn.None)
                | ((amForceExecution ? modifiedIds : data.GetModifiedElementIds()).Any() ? ExecuteOn.Modify : ExecuteOn.None);

            ////where filter matches ExecuteOn context
            return filterRules.Where(rule => (rule.ExecuteOnEvent & executeOn) != ExecuteOn.None).Cast<ElementType2>();
        }

        internal static void EnsureRulesLoaded(this ExecutionFailureUpdater updater, Document document, bool deferRegistration = false)
        {
            // Documents that fail IsValidFamily(false) get no cache entry and no triggers.
            if (!document.IsValidFamily(false)) return;

            // RegisterRuleProvider must have been called for this updater first.
            if (!RegisteredSelectionFilterUpdaters.TryGetValue(updater.GetUpdaterGuid(), out var registration))
                throw new Exception("Updater " + updater.GetUpdaterName() + " must first be registered with a rule provider.");

            Logger2.Instance?.LogDebug("Loading selection filter rules for " + ColorizerSettingsKey.Current);

            string cacheKey = updater.GetDocumentCacheKey(document);

            // Rules flagged None could never match an ExecuteOn context, so they are dropped.
            // UpdateExecuteScope is applied to each remaining rule before the array is cached.
            DocumentSelectionFilterRuleCache[cacheKey] = registration.Item2(document)
                .OrderRulesByPriority()
                .Where(rule => rule.ExecuteOnEvent != ExecuteOn.None)
                .Apply(rule => rule.UpdateExecuteScope())
                .ToArray();

            void RegisterForDocument()
            {
                Logger2.Instance?.LogDebug("Registering selection filter triggers for updater " + updater.GetUpdaterName());
                // Triggers for this document are removed first, so an empty rule set leaves the
                // document with none.
                updater.RemoveTrigger(document);
                if (DocumentSelectionFilterRuleCache[cacheKey].IsNullOrEmpty()) return;

                var createCategories = new HashSet<BuiltInCategory>();
                var editCategories = new HashSet<BuiltInCategory>();
                // A rule flagged with both Add and Modify adds its categories to both sets.
                foreach (SelectionFilterUpdaterRule rule in DocumentSelectionFilterRuleCache[cacheKey])
                {
                    Logger2.Instance?.LogDebug("Selection filter rule: " + rule.ToString());
                    if (rule.ExecuteOnEvent.HasFlag(ExecuteOn.Add)) createCategories.AddRange(rule.ExecuteOnCategories);
                    if (rule.ExecuteOnEvent.HasFlag(ExecuteOn.Modify)) editCategories.AddRange(rule.ExecuteOnCategories);
                }

                updater.Configuration.Triggers.Clear();
                if (createCategories.Any())
                {
                    Logger2.Instance?.LogDebug("Element addition triggers for categories: " + createCategories.Select(category => category.Name()).JoinWith(", "));
                    // Created categories trigger only on element addition.
                    updater.Configuration.Triggers.Add(new UpdaterTrigger(createCategories.GetElementFilter(), Element.GetChangeTypeElementAddition()));
                }
                if (editCategories.Any())
                {
                    Logger2.Instance?.LogDebug("Element change triggers for categories: " + editCategories.Select(category => category.Name()).JoinWith(", "));
                    // Edited categories trigger on any change type.
                    updater.Configuration.Triggers.Add(new UpdaterTrigger(editCategories.GetElementFilter(), Element.GetChangeTypeAny()));
                }
                // Execution is queued only once the new triggers are in place.
                updater.QueueExecution(document);
            }

            // When deferred, registration runs when the named global event fires and is skipped
            // here.
            if (deferRegistration)
            {
                RevitEventDispatcher.GlobalEvent.Subscribe("SelectionFilterRules_" + updater.GetUpdaterName() + "_Register", RegisterForDocument);
                return;
            }
            RegisterForDocument();
        }

        /// <summary>
        /// Null rules are removed. The rest are ordered by updater id, then the optional key, then
        /// hash code, then ToString text. The default key returns 0 for every rule, so it changes
        /// nothing.
        /// </summary>
        internal static IEnumerable<ElementType2> OrderRulesByPriority<ElementType2>(this IEnumerable<ElementType2> rules, Func<ElementType2, int> keySelector = null) where ElementType2 : SelectionFilterUpdaterRule
        {
            if (keySelector == null) keySelector = rule => 0;
            return rules
                .Where(rule => rule != null)
                .OrderBy(rule => rule.GetUpdaterId())
                .ThenBy(keySelector)
                .ThenBy(rule => rule.GetHashCode())
                .ThenBy(rule => rule.ToString());
        }

        /// <summary>
        /// Descriptions for these four flags are looked up once, when the class is initialized.
        /// </summary>
        internal static Dictionary<ExecuteOn, string> ExecuteOnDescriptions { get; } = new()
        {
            [ExecuteOn.OnIds] = Conversion.GetDescriptions<ExecuteOn>().GetValue(ExecuteOn.OnIds.ToString()),

            [ExecuteOn.Add] = Conversion.GetDescriptions<ExecuteOn>().GetValue(ExecuteOn.Add.ToString()),

            [ExecuteOn.Modify] = Conversion.GetDescriptions<ExecuteOn>().GetValue(ExecuteOn.Modify.ToString()),

            [ExecuteOn.OnPeriodicHandlerTimerElapsed] = Conversion.GetDescriptions<ExecuteOn>().GetValue(ExecuteOn.OnPeriodicHandlerTimerElapsed.ToString())
        };

        /// <summary>
        /// Reloads rules for each registered updater and registers its triggers at once, without
        /// deferral.
        /// </summary>
        internal static void RefreshRulesForDocument(Document document)
        {
            RegisteredSelectionFilterUpdaters.Values.ForEach(registration => registration.Item1.EnsureRulesLoaded(document, false));
        }
    }
}

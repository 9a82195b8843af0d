/*
 * Registers a dockable family browser pane at startup, saves favorites and hot keys at shutdown,
 * and loads families into a Revit document for queued placement tasks. FamilyLoadEvent routes each
 * PlacementTask to Handlers.HandleFamilyLoad, which calls TryLoadFamily, and its queue filter uses
 * ContainsFamily to test new tasks against queued ones. TryLoadFamily delegates to TryLoadSymbol,
 * which loads the family if needed, picks a FamilySymbol and reports a message and LoadOutcome on
 * failure. TryLoadFamily then either hands the symbol to the task's callback or shows a dialog
 * chosen by the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser;
using Document = Autodesk.Revit.DB.Document;
using Family = Autodesk.Revit.DB.Family;

namespace alleBex
{
    internal sealed class FamilyLoadApplication : IAppLifecycle
    {
        public FamilyLoadApplication()
        {
        }

        internal static string StandardLibraryPath { get; set; }

        /// <summary>
        /// Built once with the type. The filter receives ContainsFamily as its duplicate test, so a
        /// new task is compared with the queued tasks before it reaches HandleFamilyLoad.
        /// </summary>
        public static TypedEventBuilder<PlacementTask> FamilyLoadEvent { get; } = new EventBuilder()
            .WithName(InstanceHolder893.Get())
            .CreateTypedBuilder<PlacementTask>(Handlers.Instance.HandleFamilyLoad)
            .WithQueueFilter(new DuplicateTaskCheck<PlacementTask>(Handlers.Instance.ContainsFamily));

        public bool OnStartup(UIControlledApplication application)
        {
            DockablePaneRegistry.RegisterPane<FamilyBrowserPane, FamilyBrowserControl>();
            // The startup result comes from ResourceData rather than a literal.
            return ResourceData.ReadInt32(14460) != 0;
        }

        public void OnShutdown(UIControlledApplication application)
        {
            FamilyBrowserControl.SaveFavoritesAndHotKeys();
        }

        internal static bool TryLoadFamily(PlacementTask task, bool allow)
        {
            FamilySymbol symbol;
            string message;
            LoadOutcome outcome;
            // The third argument becomes TryLoadSymbol's allow flag and does not depend on this
            // method's own allow parameter.
            if (TryLoadSymbol(Holder031.Invoke(task), LinkBroker.Invoke(task), ResourceData.ReadInt32(14464) != 0, out symbol, out message, out outcome))
            {
                Action<FamilySymbol> action = ServiceHolder122.Invoke(task);
                // A task may carry no callback, and then a successful load has no further effect.
                if (action != null)
                {
                    CallbackProxy.Invoke(action, symbol);
                }
            }
            else if (outcome != LoadOutcome.Unknown)
            {
                // With allow false, a failure that has a specific outcome returns here, so no
                // dialog or follow-up action runs.
                if (!allow)
                    return ResourceData.ReadInt32(14468) != 0;
                SelfHolder0043.Get(Hazel.Invoke(LinkBroker.Invoke(task)));
                // The outcome is cast to int so it can be compared with integer values read from
                // ResourceData.
                int outcomeValue = (int)outcome;
                if (outcomeValue == ResourceData.ReadInt32(14472))
                {
                    // The suppressible message combines the load message with extra text, and the
                    // application action follows it.
                    MessageDialogs.ShowSuppressibleMessage(null, new FamilyBrowserCommand().CommandName,
                        SingletonHolder055.Get(message, StringResource.ReadString(1349), SelfHolder182.Get()),
                        TitleHolder.Get(), null, null, ResourceData.ReadInt32(14480) != 0,
                        (MessageDialogs.DialogIcon)ResourceData.ReadInt32(14484));
                    ActionProxy.Invoke(ApplicationHolder.Get(), InstanceHolder0538.Get(StringResource.ReadString(80110)));
                }
                else if (outcomeValue == ResourceData.ReadInt32(14476))
                {
                    Dialogs.ShowNotice(message, TitleHolder.Get());
                    DocumentProxy.Invoke(ApplicationHolder.Get(), Hazel.Invoke(LinkBroker.Invoke(task)));
                }
            }
            else
            {
                // Unknown means no specific failure case was identified, so a generic error is
                // shown with the raw message.
                Dialogs.ShowError(message, StringHolder.Text);
            }

            return ResourceData.ReadInt32(14488) != 0;
        }

        internal static bool TryLoadSymbol(Document document, FamilyItem familyItem, bool allow,
          out FamilySymbol symbol, out string exceptionMessage, out LoadOutcome result)
        {
            // LoadContext carries the document and item so that GetFamilySymbol and
            // MatchesFamilyName can be passed as method groups to Select and FirstOrDefault.
            var context = new LoadContext();
            context.document = document;
            context.familyInfo = familyItem;
            symbol = null;
            exceptionMessage = null;
            // The result starts from a ResourceData value and is overwritten only on specific
            // failure paths.
            result = (LoadOutcome)ResourceData.ReadInt32(14492);
            if (allow)
            {
                // Only when allow is true can this check reject the item before any load is
                // attempted.
                if (SingletonHolder10611.Get(HolderXray.Invoke(context.familyInfo)))
                {
                    exceptionMessage = StaticHolder109.Get();
                    result = (LoadOutcome)ResourceData.ReadInt32(14496);
                    return ResourceData.ReadInt32(14500) != 0;
                }
            }

            var loadOptions = new FamilyLoadOptions();
            // When allow is false, an empty string is passed in place of the item's Hazel value.
            Family family = RevitExtensions2.LoadFamilyIfNeeded(context.document, InstanceHolder0109.Invoke(context.familyInfo),
                allow ? Hazel.Invoke(context.familyInfo) : "", allow, loadOptions);
            if (family == null)
            {
                // If the load options report a condition after a null family, a distinct message
                // and outcome are set. Otherwise the message names the family and, only when allow
                // is true, appends extra text.
                if (LoadOptionsProxy.Invoke(loadOptions))
                {
                    exceptionMessage = InstanceHolder10110.Get();
                    result = (LoadOutcome)ResourceData.ReadInt32(14504);
                }
                else
                {
                    exceptionMessage = Canyon3.Get(
                        Lahar.Get(InstanceHolder0422.Get(), InstanceHolder0109.Invoke(context.familyInfo)),
                        !allow ? "" : Canyon3.Get(StringResource.ReadString(1973), Hazel.Invoke(context.familyInfo)));
                }

                return ResourceData.ReadInt32(14508) != 0;
            }

            // Select is lazy, so symbols are fetched from the document only as FirstOrDefault
            // enumerates them, and fetching stops at the first match.
            IEnumerable<FamilySymbol> types = Holder465.Invoke(family).Select<ElementId, FamilySymbol>(context.GetFamilySymbol);
            bool noTypeName = StringExtensions.IsNullOrEmpty(Holder936.Invoke(context.familyInfo));
            // Without a type string the family's first type is taken. With one, the match is an
            // ordinal prefix, so W10 matches both W10 and W10x20.
            symbol = noTypeName ? types.FirstOrDefault() : types.FirstOrDefault(context.MatchesFamilyName);
            if (symbol != null)
            {
                return ResourceData.ReadInt32(14512) != 0;
            }

            // The no-type case keeps the initial result, and only the type-string case sets a new
            // one.
            if (noTypeName)
            {
                exceptionMessage = Lahar.Get(GridRenderer.Get(), InstanceHolder0109.Invoke(context.familyInfo));
            }
            else
            {
                exceptionMessage = MessageFormatter.Get(SingletonHolder0887.Get(), InstanceHolder0109.Invoke(context.familyInfo), Holder936.Invoke(context.familyInfo));
                result = (LoadOutcome)ResourceData.ReadInt32(14516);
            }

            return ResourceData.ReadInt32(14520) != 0;
        }

        [Serializable]
        internal sealed class Handlers
        {
            public static readonly Handlers Instance = Host006.Get();

            public Handlers()
            {
            }

            internal void HandleFamilyLoad(PlacementTask task)
            {
                // The boolean returned by TryLoadFamily is discarded.
                TryLoadFamily(task, ResourceData.ReadInt32(100432) != 0);
            }

            /// <summary>
            /// True when a queued task targets the same document, family and type as the new task.
            /// </summary>
            internal bool ContainsFamily(PlacementTask[] queued, PlacementTask task)
            {
                // HasAny handles the empty queue. Each pair is compared with object.Equals, so two
                // null values count as equal.
                return EnumerableExtensions.HasAny<PlacementTask>(queued) && queued.Any(q =>
                    Equals(Holder031.Invoke(q), Holder031.Invoke(task)) &&
                    Equals(InstanceHolder0109.Invoke(LinkBroker.Invoke(q)), InstanceHolder0109.Invoke(LinkBroker.Invoke(task))) &&
                    Equals(Holder936.Invoke(LinkBroker.Invoke(q)), Holder936.Invoke(LinkBroker.Invoke(task))));
            }
        }

        private sealed class LoadContext
        {
            public Document document;
            public FamilyItem familyInfo;

            internal FamilySymbol GetFamilySymbol(ElementId id)
            {
                return FamilySymbolCaster2.CastToFamilySymbol(Holder0532.Invoke(document, id));
            }

            internal bool MatchesFamilyName(FamilySymbol symbol)
            {
                // The comparison is ordinal and case-sensitive, so culture never changes which
                // type matches.
                return StringExtensions.StartsWithOrdinal(SingletonHolder046.Invoke(symbol), Holder936.Invoke(familyInfo));
            }
        }

        public enum LoadOutcome
        {
            /// <summary>
            /// Zero is the enum default. TryLoadFamily treats it as the generic error case.
            /// </summary>
            Unknown = 0,
            Loaded = 1,
            Skipped = 2,
        }
    }
}

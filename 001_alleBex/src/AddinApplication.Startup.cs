using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal sealed partial class AddinApplication
    {
        /// <summary>
        /// Registers the properties panel's pane; builds the hash generator updater, whose triggers
        /// come from the hash rules of each document; and follows the opening of documents: the
        /// parameter views of the properties panel are rebuilt, and rules whose data profile the
        /// document lacks are reported.
        /// </summary>
        public bool OnStartup(UIControlledApplication application)
        {
            DockablePaneRegistry.RegisterPane<PropertiesDockablePane, PropertiesPanel1Control>();

            HashGeneratorUpdater = new UpdaterBuilder()
                .WithName(Properties.Resources.HashGeneratorUpdaterName)
                .WithAdditionalInformation(Properties.Resources.HashGeneratorUpdaterName)
                // A fresh GUID of this build's own: the original updater id is hidden data, not part of this build.
                .WithUpdaterId("07781bca-a341-4d30-8c8a-a1dd45c0cec5")
                .WithChangePriority(ChangePriority.MEPAccessoriesFittingsSegmentsWires)
                .Build();
            HashGeneratorUpdater.Executed += RunHashGenerators;
            HashGeneratorUpdater.RegisterRuleProvider(DelegateCache.SelectionRuleProvider ?? (DelegateCache.SelectionRuleProvider =
                new Func<Document, IEnumerable<SelectionFilterUpdaterRule>>(DelegateCache.Instance.GetSelectionFilterRules)));

            AppEventRouter router = ApplicationBase.EventRouter;
            router.CreateSubscription(DocumentLifecycleState.DocumentOpened, DocumentLifecycleState.DocumentCreated)
                .Attach(DelegateCache.ProfileChangedHandler ?? (DelegateCache.ProfileChangedHandler =
                    new Action<DocumentChangedEventArgs>(DelegateCache.Instance.RefreshParameterViews)));
            router.CreateSubscription(DocumentLifecycleState.DocumentOpened)
                .Attach(DelegateCache.ProfileUpdateHandler ?? (DelegateCache.ProfileUpdateHandler =
                    new Action<DocumentChangedEventArgs>(DelegateCache.Instance.ApplyHashRules)));
            return true;
        }

        private sealed partial class SelectionFilterContext
        {
            /// <summary>
            /// A hash rule runs as an updater rule only when the document has the data profile the
            /// rule reads its values from.
            /// </summary>
            internal bool HasUpdaterRule(HashGeneratorRule rule)
            {
                return rule.FindDataProfile(document) != null;
            }
        }
    }
}

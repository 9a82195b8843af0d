using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract partial class SpoolManagerBase
    {
        /// <summary>
        /// Keeps the spool cache in step with spool changes, builds the updaters that follow spool
        /// assemblies (changed, created, deleted, renamed through their type) and lets the module
        /// add its own spool change handlers. True when the module started.
        /// </summary>
        public virtual bool OnStartup(UIControlledApplication application)
        {
            SpoolChanged -= OnSpoolChanged;
            SpoolChanged += OnSpoolChanged;

            // Changed assemblies: the prefab flag and count are reset, then the prefab check runs,
            // then the two handlers that are skipped while the check's flag is raised. The last
            // one queues the members added to or removed from an assembly, and the queued task
            // runs with this updater suspended.
            ExecutionFailureUpdater changesUpdater = new UpdaterBuilder()
                .WithAdditionalInformation(Properties.Resources.AssemblyChangesUpdaterName)
                .WithName(Properties.Resources.AssemblyChangesUpdaterName)
                // A fresh GUID of this build's own: the product's id is hidden data, not part of this build.
                .WithUpdaterId("ee311d27-53b9-4f82-9ea6-452911977447")
                .WithChangeType<AssemblyInstance>(Element.GetChangeTypeAny())
                .WithChangePriority(ChangePriority.MEPAccessoriesFittingsSegmentsWires)
                .Build();
            changesUpdater.Executed += ResetPreFabCheck;
            changesUpdater.Executed += OnCheckPreFabAdded;
            changesUpdater.Executed += SyncAssemblyMemberParameters;
            changesUpdater.Executed += OnAssemblyMembersChanged;
            AddRemoveSpoolElementsUpdater = changesUpdater;

            new UpdaterBuilder()
                .WithAdditionalInformation(Properties.Resources.AssemblyCreatedUpdaterName)
                .WithName(Properties.Resources.AssemblyCreatedUpdaterName)
                // A fresh GUID of this build's own: the product's id is hidden data, not part of this build.
                .WithUpdaterId("5c36df95-b67e-423a-8822-ecfffb0e56b1")
                .WithChangeType<AssemblyInstance>(Element.GetChangeTypeElementAddition())
                .WithChangePriority(ChangePriority.MEPAccessoriesFittingsSegmentsWires)
                .Build().Executed += OnAssemblyCreated;

            new UpdaterBuilder()
                .WithAdditionalInformation(Properties.Resources.AssemblyDeletedUpdaterName)
                .WithName(Properties.Resources.AssemblyDeletedUpdaterName)
                // A fresh GUID of this build's own: the product's id is hidden data, not part of this build.
                .WithUpdaterId("65200a0a-c30c-4195-8022-3f9f375202e1")
                .WithChangeType<AssemblyInstance>(Element.GetChangeTypeElementDeletion())
                .WithChangePriority(ChangePriority.MEPAccessoriesFittingsSegmentsWires)
                .Build().Executed += OnAssembliesDeleted;

            new UpdaterBuilder()
                .WithAdditionalInformation(Properties.Resources.AssemblyTypesUpdaterName)
                .WithName(Properties.Resources.AssemblyTypesUpdaterName)
                // A fresh GUID of this build's own: the product's id is hidden data, not part of this build.
                .WithUpdaterId("8a520ff2-7233-48d6-a3b3-18bf7a4675cb")
                .WithChangeType<AssemblyType>(Element.GetChangeTypeAny())
                .WithChangePriority(ChangePriority.MEPAccessoriesFittingsSegmentsWires)
                .Build().Executed += OnAssemblyTypesModified;

            RegisterEventHandlers();
            return true;
        }

        /// <summary>
        /// Updates are skipped for family documents, for changes that touch no element, and while
        /// the updater is disabled.
        /// </summary>
        private static bool ShouldSkipUpdate(Document document, ICollection<ElementId> changedIds, ExecutionFailureUpdater updater)
        {
            return document == null
                   || document.IsFamilyDocument
                   || changedIds == null
                   || changedIds.Count == 0
                   || (updater != null && !updater.IsRegistered);
        }
    }
}

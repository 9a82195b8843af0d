using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract partial class SpoolManagerBase
    {
        /// <summary>
        /// Keeps the spool cache in step with spool changes and lets the module add its own
        /// spool change handlers. True when the module started.
        /// </summary>
        public virtual bool OnStartup(UIControlledApplication application)
        {
            SpoolChanged -= OnSpoolChanged;
            SpoolChanged += OnSpoolChanged;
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

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A module that owns one updater. On start-up it registers the updater for the triggers the
    /// subclass names, under an id taken from the subclass's type, and hands every run to
    /// Execute with the updater as the sender.
    /// </summary>
    internal abstract class AbstractUpdater : alleBexMenu.AbstractUiApplication
    {
        private ExecutionFailureUpdater updater;

        internal ExecutionFailureUpdater Updater => updater;

        /// <summary>
        /// The element filters and change types the updater runs on; none unless a subclass
        /// names them.
        /// </summary>
        protected virtual IEnumerable<UpdaterTrigger> GetTriggers() => Enumerable.Empty<UpdaterTrigger>();

        public override bool OnStartup(UIControlledApplication application)
        {
            // As in the other modules, a failed base start-up still lets Revit load the add-in.
            if (!base.OnStartup(application))
            {
                return true;
            }
            UpdaterOptions options = new UpdaterOptions();
            options.Id = GetType().GUID;
            options.Name = GetType().Name;
            options.Triggers.AddRange(GetTriggers());
            updater = new ExecutionFailureUpdater(options);
            updater.Executed += (sender, data) => Execute(sender, data);
            updater.RequestExecution(DocumentHolder.Instance);
            updater.EnableUpdater();
            return true;
        }

        internal abstract void Execute(object applicationObject, UpdaterData updaterData);
    }
}

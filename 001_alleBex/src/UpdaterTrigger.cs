/*
 * Holds a Revit element filter and change type, then registers the pair as a trigger for an
 * updater, either scoped to one document or through the overload that takes no document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    sealed class UpdaterTrigger
    {
        ElementFilter filter;
        ChangeType changeType;
        public UpdaterTrigger(ElementFilter filter, ChangeType changeType)
        {
            this.filter = filter;
            this.changeType = changeType;
        }
        public ElementFilter Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }
        public ChangeType ChangeType
        {
            get { return this.changeType; }
            set { this.changeType = value; }
        }
        /// <summary>
        /// A null document selects the document-less registration; otherwise the trigger is added
        /// for the given document.
        /// </summary>
        public void AddTrigger(UpdaterId updaterId, Document document = null)
        {
            if (document != null)
            {
                Autodesk.Revit.DB.UpdaterRegistry.AddTrigger(updaterId, document, this.filter, this.changeType);
                // Returning here keeps the document-less overload from also registering the same
                // trigger.
                return;
            }
            Autodesk.Revit.DB.UpdaterRegistry.AddTrigger(updaterId, this.filter, this.changeType);
        }
    }
}

using System;

using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Base class for tasks.
    /// </summary>
    internal abstract class DocumentTask
    {
        /// <summary>
        /// Captured when the task object is constructed, not when it runs, so a later change of
        /// active document does not move the task.
        /// </summary>
        private readonly Document taskDocument = DocumentProvider.CurrentDocument;
        protected DocumentTask() { }

        /// <summary>
        /// Task name.
        /// </summary>
        public abstract string TaskName { get; }

        /// <summary>
        /// Document associated with this task (if any).
        /// </summary>
        public virtual Document TaskDocument { get { return taskDocument; } }

        /// <summary>
        /// Event handler for the started event.
        /// </summary>
        public Action OnStarted { get; set; }

        /// <summary>
        /// Event handler for the task failing.
        /// </summary>
        public Action<Exception> OnFailure { get; set; }

        /// <summary>
        /// Event handler for the task completed.
        /// </summary>
        public Action OnCompleted { get; set; }
    }
}

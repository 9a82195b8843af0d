// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>A window showing a view of a document.</summary>
    public class UIView
    {
        private readonly UIDocument document;

        internal UIView(ElementId viewId)
        {
            ViewId = viewId;
        }

        internal UIView(ElementId viewId, UIDocument document)
            : this(viewId)
        {
            this.document = document;
        }

        public ElementId ViewId { get; }

        /// <summary>Whether the window is still open.</summary>
        public bool IsValidObject => document == null || document.IsViewOpen(ViewId);

        /// <summary>Closes the window.</summary>
        public void Close() => document?.CloseView(ViewId);
    }
}

// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>
    /// The elements selected in a document's window, and the picks that ask the user for more.
    /// No user stands behind this stand-in, so every pick ends as Revit's picks end when the user
    /// presses Escape: with an OperationCanceledException.
    /// </summary>
    public class Selection
    {
        private readonly List<ElementId> selected = new List<ElementId>();

        /// <summary>The ids selected now, as a copy.</summary>
        public ICollection<ElementId> GetElementIds() => new List<ElementId>(selected);

        /// <summary>Makes the given ids the selection, each once, in the given order.</summary>
        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            if (elementIds == null)
            {
                throw new System.ArgumentNullException(nameof(elementIds));
            }

            selected.Clear();
            foreach (ElementId id in elementIds)
            {
                if (id != null && !selected.Contains(id))
                {
                    selected.Add(id);
                }
            }
        }

        public Reference PickObject(ObjectType objectType, string statusPrompt) => throw Cancelled(statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt) => throw Cancelled(statusPrompt);

        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt) => throw Cancelled(statusPrompt);

        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt, IList<Reference> pPreSelected) => throw Cancelled(statusPrompt);

        public IList<Element> PickElementsByRectangle(string statusPrompt) => throw Cancelled(statusPrompt);

        public IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter, string statusPrompt) => throw Cancelled(statusPrompt);

        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt) => throw Cancelled(statusPrompt);

        private static OperationCanceledException Cancelled(string statusPrompt) =>
            new OperationCanceledException(string.IsNullOrEmpty(statusPrompt) ? "The pick was cancelled: no user can pick here." : "The pick was cancelled: no user can pick here (" + statusPrompt + ").");
    }
}

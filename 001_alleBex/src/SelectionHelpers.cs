using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    /// <summary>
    /// The picks the commands ask of the user. A pick the user cancels (Escape) gives null instead
    /// of throwing, so callers test the result.
    /// </summary>
    internal static class SelectionHelpers
    {
        /// <summary>
        /// Picks one object. With <paramref name="allowLinkedElements"/> false, a reference into a
        /// linked model counts as no pick. With <paramref name="clearSelection"/> the document's
        /// selection is emptied first.
        /// </summary>
        internal static Reference PickObject(Selection selection, ObjectType objectType, string prompt, ISelectionFilter filter, bool allowLinkedElements, bool clearSelection)
        {
            if (clearSelection)
            {
                selection.SetElementIds(new List<ElementId>());
            }

            try
            {
                Reference reference = filter == null
                    ? selection.PickObject(objectType, prompt ?? string.Empty)
                    : selection.PickObject(objectType, filter, prompt ?? string.Empty);
                return allowLinkedElements || !IsLinked(reference) ? reference : null;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// Picks several objects, starting from <paramref name="preSelected"/> when given.
        /// </summary>
        internal static IList<Reference> PickObjects(Selection selection, ObjectType objectType, string prompt, ISelectionFilter filter, IList<Reference> preSelected, bool allowLinkedElements, bool clearSelection)
        {
            if (clearSelection)
            {
                selection.SetElementIds(new List<ElementId>());
            }

            try
            {
                IList<Reference> references = preSelected == null
                    ? selection.PickObjects(objectType, filter, prompt ?? string.Empty)
                    : selection.PickObjects(objectType, filter, prompt ?? string.Empty, preSelected);
                return allowLinkedElements ? references : references.Where(reference => !IsLinked(reference)).ToList();
            }
            catch (OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// Picks a point. With <paramref name="restoreSelection"/> the selection held before the
        /// pick is put back afterwards.
        /// </summary>
        internal static XYZ PickPoint(Selection selection, ObjectSnapTypes snapTypes, string prompt, bool clearSelection, bool restoreSelection)
        {
            ICollection<ElementId> before = selection.GetElementIds();
            if (clearSelection)
            {
                selection.SetElementIds(new List<ElementId>());
            }

            try
            {
                return selection.PickPoint(snapTypes, prompt ?? string.Empty);
            }
            catch (OperationCanceledException)
            {
                return null;
            }
            finally
            {
                if (restoreSelection)
                {
                    selection.SetElementIds(before);
                }
            }
        }

        private static bool IsLinked(Reference reference) =>
            reference != null && reference.LinkedElementId != null && reference.LinkedElementId != ElementId.InvalidElementId;
    }
}

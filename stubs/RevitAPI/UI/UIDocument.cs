// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// A document as its windows show it: the selection, the active view and the views open.
    /// No user and no screen stand behind this stand-in: what asks the user to place something ends
    /// as Revit's prompts end when the user presses Escape, with an OperationCanceledException.
    /// </summary>
    public class UIDocument
    {
        private readonly List<ElementId> openViewIds = new List<ElementId>();

        /// <summary>A window on a new, empty document.</summary>
        public UIDocument()
            : this(new Document())
        {
        }

        public UIDocument(Document document)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
            Selection = new Selection.Selection();
        }

        public Document Document { get; }

        public Selection.Selection Selection { get; }

        /// <summary>
        /// The document's active view. Making another view active first asks the application's
        /// ViewActivating handlers, when the document is open in an application; if one cancels, the
        /// active view stays.
        /// </summary>
        public View ActiveView
        {
            get => Document.ActiveView;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                View current = Document.ActiveView;
                if (current == value)
                {
                    return;
                }

                var args = new ViewActivatingEventArgs(current, value);
                Application?.OnViewActivating(args);
                if (args.IsCancelled())
                {
                    return;
                }

                Document.ActiveView = value;
                if (!openViewIds.Contains(value.Id))
                {
                    openViewIds.Add(value.Id);
                }
            }
        }

        internal UIApplication Application { get; set; }

        /// <summary>The windows open on this document's views: every view made active here, and the document's active view.</summary>
        public IList<UIView> GetOpenUIViews()
        {
            IEnumerable<ElementId> ids = openViewIds;
            if (Document.ActiveView != null && !openViewIds.Contains(Document.ActiveView.Id))
            {
                ids = ids.Concat(new[] { Document.ActiveView.Id });
            }

            return ids.Select(id => new UIView(id, this)).ToList();
        }

        internal bool IsViewOpen(ElementId viewId) => openViewIds.Contains(viewId) || Document.ActiveView != null && Document.ActiveView.Id == viewId;

        /// <summary>Closes the window of the view; when it was the active view, the next open one (if any) becomes active.</summary>
        internal void CloseView(ElementId viewId)
        {
            openViewIds.Remove(viewId);
            if (Document.ActiveView != null && Document.ActiveView.Id == viewId)
            {
                Document.ActiveView = openViewIds.Select(id => Document.GetElement(id) as View).FirstOrDefault(view => view != null);
            }
        }

        /// <summary>Brings the elements into sight; each must be an element of this document. There is no window to zoom here.</summary>
        public void ShowElements(ICollection<ElementId> elementIds)
        {
            if (elementIds == null)
            {
                throw new ArgumentNullException(nameof(elementIds));
            }

            foreach (ElementId id in elementIds)
            {
                if (Document.GetElement(id) == null)
                {
                    throw new Autodesk.Revit.Exceptions.ArgumentException("The element " + id + " is not in the document.", nameof(elementIds));
                }
            }
        }

        /// <summary>Asks for the view to become the active one once the command has returned; here it does at once.</summary>
        public void RequestViewChange(View view)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }

            if (view.Document != Document)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The view is not in this document.", nameof(view));
            }

            ActiveView = view;
        }

        /// <summary>Redraws the active view; there is no screen to draw on here.</summary>
        public void RefreshActiveView()
        {
        }

        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol) => PromptForFamilyInstancePlacement(familySymbol, new PromptForFamilyInstancePlacementOptions());

        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol, PromptForFamilyInstancePlacementOptions options)
        {
            CheckType(familySymbol, nameof(familySymbol));
            throw new Autodesk.Revit.Exceptions.OperationCanceledException("The placement was cancelled: no user can place instances here.");
        }

        /// <summary>Asks the host to let the user place the type once the command has returned; the placing needs the user.</summary>
        public void PostRequestForElementTypePlacement(ElementType elementType) => CheckType(elementType, nameof(elementType));

        /// <summary>Saves the document if it was changed and closes it; the active document can't be closed.</summary>
        public bool SaveAndClose()
        {
            if (Application != null && Application.ActiveUIDocument == this)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The active document can't be closed.");
            }

            Application?.Close(this);
            return Document.Close(true);
        }

        private void CheckType(ElementType type, string parameterName)
        {
            if (type == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            if (type.Document != Document)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The type is not in this document.", parameterName);
            }
        }
    }
}

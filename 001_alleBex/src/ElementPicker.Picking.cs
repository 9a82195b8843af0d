using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
  internal static partial class ElementPicker
    {
        /// <summary>
        /// Asks the user for elements. When a selection handler is registered
        /// (<see cref="GetSelectionHandler"/>), its picker does the picking; otherwise Revit's own
        /// multiple pick runs, on linked elements when <paramref name="pickFromLinkedModel"/> is
        /// set. False when the pick was cancelled; the elements are then empty.
        /// </summary>
        public static bool TryPickElements(this ISelectionFilter selectionFilter,
                                           UIDocument uiDocument,
                                           bool pickFromLinkedModel,
                                           string promptText,
                                           out IEnumerable<Element> elements,
                                           IList<Reference> preSelection,
                                           bool useEnterToFinish,
                                           bool allowElementsFromLink)
        {
            string prompt = promptText ?? string.Empty;
            Document document = uiDocument.Document;
            SelectionContext context = GetSelectionHandler?.Invoke();
            var pickContext = new PickContext { cancellationSource = new CancellationTokenSource(), uiDocument = uiDocument };

            // While the pick runs, a watcher loop lets Enter finish it (the setting and the
            // caller both must allow it); the loop stops when the pick returns.
            if (useEnterToFinish && AllowEnterKeyFinishInSelection.Value)
            {
                var loop = new PickLoopClosure { promptText = prompt, selectionState = context, pickContext = pickContext };
                Task.Run(new Action(loop.RunPickLoop));
            }

            Element[] picked;
            try
            {
                if (context?.GetSelection != null)
                {
                    picked = context.GetSelection(document, selectionFilter, prompt, preSelection);
                }
                else
                {
                    IList<Reference> references = SelectionHelpers.PickObjects(uiDocument.Selection,
                        pickFromLinkedModel ? ObjectType.LinkedElement : ObjectType.Element,
                        prompt, selectionFilter, preSelection, allowElementsFromLink, false);
                    picked = references?.Select(pickContext.ResolveElement)
                        .Where(element => element != null)
                        .ToArray();
                }
            }
            finally
            {
                pickContext.cancellationSource.Cancel();
            }

            elements = picked ?? Array.Empty<Element>();
            return picked != null;
        }
    }
}

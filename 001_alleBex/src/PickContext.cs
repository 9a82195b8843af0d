/*
 * Holds the cancellation source and UI document that one pick session shares with its loop
 * closure, and resolves a picked Reference to its Element in that document.
 */
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
  internal static partial class ElementPicker
    {
        private sealed class PickContext
        {
            public CancellationTokenSource cancellationSource;
            public UIDocument uiDocument;
            
            internal Element ResolveElement(Reference reference)
            {
                return Holder0532.GetElement(StaticHolder274.GetDocument(this.uiDocument), HolderBramble.GetElementId(reference));
            }
        }
    }
}

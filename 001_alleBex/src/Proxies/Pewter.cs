/*
 * Asks Revit to bring the given elements into view in the UI document, for example by zooming to
 * them.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class Pewter
    {
        internal static void Call(UIDocument uiDocument, ICollection<ElementId> elementIds) => uiDocument.ShowElements(elementIds);
    }
}

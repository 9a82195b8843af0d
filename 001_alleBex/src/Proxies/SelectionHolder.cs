/*
 * Returns the ids of the elements currently selected in the Revit UI.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class SelectionHolder
    {
        internal static ICollection<ElementId> Call(Selection selection) => selection.GetElementIds();
    }
}

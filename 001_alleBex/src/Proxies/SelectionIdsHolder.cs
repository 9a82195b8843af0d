/*
 * Returns the ids of the currently selected elements, the same call SelectionHolder makes.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class SelectionIdsHolder
    {
        internal static ICollection<ElementId> Invoke(Selection selection) => selection.GetElementIds();
    }
}

/*
 * Returns the element ids in the current Revit selection, an empty collection when nothing is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class SelectionIdsReader
    {
        internal static ICollection<ElementId> Invoke(Selection selection) => selection.GetElementIds();
    }
}

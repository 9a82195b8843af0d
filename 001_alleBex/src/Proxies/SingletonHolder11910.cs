/*
 * Replaces the current Revit selection with the given element ids, and passing an empty collection
 * clears the selection. Call and Invoke are identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class SingletonHolder11910
    {
        internal static void Call(Selection selection, ICollection<ElementId> ids) => selection.SetElementIds(ids);

        internal static void Invoke(Selection selection, ICollection<ElementId> ids) => selection.SetElementIds(ids);
    }
}

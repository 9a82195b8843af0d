/*
 * Hides a set of elements in a view. Call and Invoke are identical, and the change needs an open
 * transaction.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0733
    {
        internal static void Call(View view, ICollection<ElementId> elementIds) => view.HideElements(elementIds);

        internal static void Invoke(View view, ICollection<ElementId> elementIds) => view.HideElements(elementIds);
    }
}

/*
 * Deletes an element from a Revit document and returns the ids of every element removed along with
 * it; Invoke and Call are identical, and Revit requires an open transaction for either.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Monitor
    {
        internal static ICollection<ElementId> Invoke(Document document, ElementId elementId) => document.Delete(elementId);

        internal static ICollection<ElementId> Call(Document document, ElementId elementId) => document.Delete(elementId);
    }
}

/*
 * Call, Invoke and Apply each create a separate, new, empty List of ElementId, so no two calls
 * share a list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder045
    {
        internal static List<ElementId> Call() => new List<ElementId>();

        internal static List<ElementId> Invoke() => new List<ElementId>();

        internal static List<ElementId> Apply() => new List<ElementId>();
    }
}

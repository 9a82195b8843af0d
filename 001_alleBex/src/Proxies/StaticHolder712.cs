/*
 * Returns the ids of the elements a Revit filtered element collector yields, as an ICollection.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder712
    {
        internal static ICollection<ElementId> Call(FilteredElementCollector collector) => collector.ToElementIds();
    }
}

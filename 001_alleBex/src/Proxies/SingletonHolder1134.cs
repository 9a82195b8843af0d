/*
 * Runs a filtered element collector and collects every matching element into a list, which is
 * empty when nothing matches. Invoke and Call are identical.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1134
    {
        internal static IList<Element> Invoke(FilteredElementCollector collector) => collector.ToElements();

        internal static IList<Element> Call(FilteredElementCollector collector) => collector.ToElements();
    }
}

/*
 * Narrows a FilteredElementCollector to elements of the given class, and Get, Invoke and Call are
 * identical. OfClass applies the filter to the collector in place, so the collector passed in is
 * narrowed too.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder00511
    {
        internal static FilteredElementCollector Get(FilteredElementCollector collector, Type type) => collector.OfClass(type);

        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, Type type) => collector.OfClass(type);

        internal static FilteredElementCollector Call(FilteredElementCollector collector, Type type) => collector.OfClass(type);
    }
}

/*
 * Narrows a FilteredElementCollector to element instances, leaving out element types; Invoke and
 * Get apply the same filter and return what the Revit call yields.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder995
    {
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();

        internal static FilteredElementCollector Get(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();
    }
}

/*
 * Apply and Invoke both narrow a FilteredElementCollector to one built-in category. OfCategory
 * filters the same collector and returns it, so the collector passed in is changed too.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1232
    {
        internal static FilteredElementCollector Apply(FilteredElementCollector collector, BuiltInCategory category) => collector.OfCategory(category);

        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, BuiltInCategory category) => collector.OfCategory(category);
    }
}

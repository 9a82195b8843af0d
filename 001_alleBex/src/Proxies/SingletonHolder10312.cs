/*
 * Restricts a Revit element collector to elements owned by the given view and returns it for
 * chaining.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder10312
    {
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, ElementId viewId) => collector.OwnedByView(viewId);
    }
}

/*
 * Narrows a Revit element collector by a filter; both methods do the same.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CollectorFactory
    {
        /// <summary>
        /// WherePasses changes the collector itself and returns it, so successive filters stack on
        /// the same collector.
        /// </summary>
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);

        internal static FilteredElementCollector Call(FilteredElementCollector collector, ElementFilter filter) => collector.WherePasses(filter);
    }
}

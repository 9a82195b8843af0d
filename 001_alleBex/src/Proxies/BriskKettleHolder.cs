/*
 * Creates a new FilteredElementCollector over a whole Revit document; all four methods do the
 * same.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BriskKettleHolder
    {
        /// <summary>
        /// Each collector starts unfiltered, and Revit needs a filter applied before its elements
        /// can be read.
        /// </summary>
        internal static FilteredElementCollector Get(Document document) => new FilteredElementCollector(document);

        internal static FilteredElementCollector Apply(Document document) => new FilteredElementCollector(document);

        internal static FilteredElementCollector Invoke(Document document) => new FilteredElementCollector(document);

        internal static FilteredElementCollector Call(Document document) => new FilteredElementCollector(document);
    }
}

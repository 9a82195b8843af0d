/*
 * Builds a filter that passes only the elements that pass every given filter.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Walnut2
    {
        internal static LogicalAndFilter Invoke(ElementFilter[] filters) => new LogicalAndFilter(filters);
    }
}

/*
 * All three methods wrap one FilterRule in a new ElementParameterFilter and are interchangeable.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder76
    {
        /// <summary>
        /// The filter passes elements whose parameter satisfies the rule, for example when applied
        /// to a FilteredElementCollector.
        /// </summary>
        internal static ElementParameterFilter Get(FilterRule rule) => new ElementParameterFilter(rule);

        internal static ElementParameterFilter Invoke(FilterRule rule) => new ElementParameterFilter(rule);

        internal static ElementParameterFilter InvokeStatic(FilterRule rule) => new ElementParameterFilter(rule);
    }
}

/*
 * Builds a filter that passes only elements that both given filters pass.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterFilterBuilder
    {
        internal static LogicalAndFilter Invoke(ElementFilter first, ElementFilter second) => new LogicalAndFilter(first, second);
    }
}

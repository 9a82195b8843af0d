/*
 * Builds a LogicalOrFilter that passes elements matching any one of the given filters.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Ripple
    {
        internal static LogicalOrFilter Invoke(IList<ElementFilter> filters) => new LogicalOrFilter(filters);
    }
}

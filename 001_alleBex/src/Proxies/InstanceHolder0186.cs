/*
 * Narrows a FilteredElementCollector by leaving out the given ids; Excluding returns that same
 * collector, now filtered.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0186
    {
        internal static FilteredElementCollector Call(FilteredElementCollector collector, ICollection<ElementId> idsToExclude) => collector.Excluding(idsToExclude);
    }
}

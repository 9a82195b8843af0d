/*
 * Returns the id of the first element that a FilteredElementCollector yields.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0696
    {
        internal static ElementId Invoke(FilteredElementCollector collector) => collector.FirstElementId();
    }
}

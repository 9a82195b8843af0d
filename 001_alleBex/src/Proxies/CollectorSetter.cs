/*
 * Sets the Source of a LineSegment to an OpaqueCollection.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class CollectorSetter
    {
        internal static void Invoke(LineSegment segment, OpaqueCollection value) => segment.Source = value;
    }
}
